/*
 * Creates, looks up, repoints and deletes IIS virtual directories through the metabase provider of
 * System.DirectoryServices. Connect must run first, because every other operation starts from the
 * ROOT child of _misSystem. CreateVirtualDirectory and DeleteVirtualDirectory close the site entry
 * after committing, while UpdatePysicalPathVirtualDirectory leaves it open. Failures in create,
 * delete and update are rethrown as a plain Exception that keeps the original as its inner
 * exception.
 */
using System;
using System.IO;
using System.DirectoryServices;

namespace NorroRa.WebUI
{
	public class IISManager
	{
		public static string VirDirSchemaName = "IIsWebVirtualDir";
		public static string VirWebDirSchemaName = "IIsWebDirectory";
		string _misAddress;
		
		DirectoryEntry _misSystem;
		
			public IISManager(string serverName)
			{
				_misAddress = serverName;
			}

			public IISManager()
			{
				_misAddress = "localhost";
			}

			public void Connect()
		{
			try
			{
				_misSystem = new DirectoryEntry("IIS://" + _misAddress + "/W3SVC/1");
			}
			catch(Exception e)
			{
				throw new Exception("Could not connect to: " + _misAddress, e);
			}
		}

		public void Disconnect()
		{
			try
			{
				// Errors on close are ignored, including the null reference from a call made
				// before Connect.
				_misSystem.Close();
			}
			catch(Exception)
			{}
		}

		public void CreateVirtualDirectory(string nameDirectory, string realPath)
		{
			DirectoryEntry _entry = _misSystem.Children.Find("ROOT", VirDirSchemaName);
			try
			{
				DirectoryEntry _vDir = _entry.Children.Add(nameDirectory, VirDirSchemaName);

				_vDir.Properties["AccessRead"][0] = true;
				_vDir.Properties["Path"][0] = realPath;
				_vDir.Properties["AccessScript"][0] = true;

				// Invokes the metabase AppCreate2 method to make the new directory an application.
				// Its return value is not used.
				object _ph = _vDir.Invoke("AppCreate2", new object[] {true});
			
				_vDir.CommitChanges();
				_entry.CommitChanges();
				_misSystem.CommitChanges();
				_vDir.Close();

				_entry.Close();
				_misSystem.Close();
			}
			catch(Exception e)
			{
				// Every exception raised in the block gets this message, whatever its cause.
				throw new Exception("Virtual Directory '" + nameDirectory + "' Already Exists", e);
			}
		}
		/// <summary>
		/// Looks first for an IIsWebVirtualDir child and, only if that lookup throws, for an
		/// IIsWebDirectory child. realPath changes only when a lookup and the path read both
		/// succeed.
		/// </summary>
		public bool CekVirtualDirectory(string nameDirectory, ref string realPath)
		{
			DirectoryEntry _entry = _misSystem.Children.Find("ROOT", VirDirSchemaName);
			DirectoryEntry _vDir = null;
			try
			{
				_vDir = _entry.Children.Find(nameDirectory, VirDirSchemaName);
				realPath = GetPhysicalPath(_vDir);
			}
			catch(Exception)
			{
			}
			if (_vDir == null)
			{
				try
				{
					_vDir = _entry.Children.Find(nameDirectory, VirWebDirSchemaName);
					realPath = GetPhysicalPath(_vDir);
				}
				catch(Exception)
				{
				}
			}

			// Returns true when a child of either schema was found, even if reading its path
			// failed.
			if (_vDir == null)
				return false;
			else
				return true;
		}

		public void DeleteVirtualDirectory(string nameDirectory)
		{
			DirectoryEntry _entry = _misSystem.Children.Find("ROOT", VirDirSchemaName);
			try                                                  
			{                                                    
				DirectoryEntry _vDir = _entry.Children.Find(nameDirectory, VirDirSchemaName);              
				_entry.Children.Remove(_vDir);
				_entry.CommitChanges();
				_misSystem.CommitChanges();               
				_entry.Close();
				_misSystem.Close();
			}                                                    
			catch(Exception e)                                        
			{	                                                 
				throw new Exception("Virtual Directory '" + nameDirectory + "' cannot be deleted", e);
			}
		}

		public void UpdatePysicalPathVirtualDirectory(string nameDirectory, string realPath)
		{
			DirectoryEntry _entry = _misSystem.Children.Find("ROOT", VirDirSchemaName);
			try                                                  
			{                                                    
				DirectoryEntry _vDir = _entry.Children.Find(nameDirectory, VirDirSchemaName);
				_vDir.Properties["Path"][0] = realPath;
				_vDir.CommitChanges();
				_entry.CommitChanges();
				_misSystem.CommitChanges();               
			}                                                    
			catch(Exception e)                                        
			{	                                                 
				throw new Exception("Virtual Directory '" + nameDirectory + "' cannot be updated", e);
			}
		}
		public string ServerName
		{
			set 
			{ 
				_misAddress = value; 
			}
			get 
			{
				return _misAddress; 
			}
		}
		/// <summary>
		/// Returns the entry's own Path. When reading it throws, the path is built from the
		/// parent's Path plus the entry name, so parent D:\site and name img give D:\site\img.
		/// Errors in that fallback reach the caller.
		/// </summary>
		internal string GetPhysicalPath(DirectoryEntry inVDir)
		{
			string strReturnValue = "";
			try
			{
				strReturnValue = inVDir.Properties["Path"][0].ToString();

			}
			catch(Exception)
			{
				if (strReturnValue == null || strReturnValue == "") 
				{
					DirectoryEntry vdirParent = inVDir.Parent; 
					PropertyValueCollection _pvc = vdirParent.Properties["Path"];
					strReturnValue = (_pvc[0].ToString() + "\\" + inVDir.Name);	
				}
			}
			return strReturnValue;
		}
	}
}
