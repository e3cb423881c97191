using System;
using System.ComponentModel;

namespace NorroRa.WebUI {
	#region NamedObjectBase
	public abstract class NamedObjectBase : INamedObject {
		#region Properties
		private string name = null;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Name {
			get {
				return name;
			}

			// Any change is applied once a name exists, and so is null, which clears it. Setting
			// the same name again is skipped, and the result is the same either way.
			set {
				if(Name != null) {
					if((value == null) || (!Name.Equals(value)))
						name = value;

					return;
				}

				name = value;
			}
		}
		#endregion
		#region Constructors
		public NamedObjectBase() {

		}

		public NamedObjectBase(string name) {
			this.name = name;
		}
		#endregion

		#region Methods

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerializeName() {
			string current = Name;
			if((current == null) || (current.Length == 0)) return false;
			else return true;
		}

		public virtual void ResetName() {
			Name = null;
			return;
		}

		#endregion

		private ISCollectionBase collection = null;

		internal ISCollectionBase Collection {
			get {
				return collection;
			}
			set {
				collection = value;
			}
		}

		/// <summary>
		/// The back-reference is cleared only when the item leaves the collection that owns it.
		/// Removal from any other collection keeps the owner.
		/// </summary>
		protected virtual void OnItemRemove(ISCollectionBase col) {
			if(collection == col) collection = null;
		}

		/// <summary>
		/// The first collection an item joins becomes its owner. Later adds do not move it.
		/// </summary>
		protected virtual void OnItemAdd(ISCollectionBase col) {
			if(collection == null) collection = col;
		}

		void INamedObject.OnItemAdd(ISCollectionBase col) {
			OnItemAdd(col);
		}

		void INamedObject.OnItemRemove(ISCollectionBase col) {
			OnItemRemove(col);
		}
	}
	#endregion
}
