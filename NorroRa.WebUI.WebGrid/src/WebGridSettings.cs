using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI.Design;
using System.Security.Principal;
using System.Runtime.Serialization;

/// <summary>
///      Настройки отображения обновления и справки
/// </summary>
[Serializable]
[DescriptionAttribute("ṪᶔϷ͠Ըэ๓Њ҉๏ԀѢ壎кʞ4Һ"), PersistenceMode(PersistenceMode.InnerProperty)]
internal class WebGridSettings : ISerializable
{
	#region Свойства
	/// <summary>
	/// Defaults define "unchanged": only values differing from them are serialized or counted by
	/// HasChanges.
	/// </summary>
	private const bool DefaultShowRefresh = true;
	private const string DefaultShowHelp = "";

	internal bool ShowRefreshValue = DefaultShowRefresh;
	internal string ShowHelpValue = DefaultShowHelp;

	public WebGridSettings()
	{
	}

	/// <summary>
	///      Показывать обновление
	/// </summary>
	///		
	[DefaultValue(DefaultShowRefresh), DescriptionAttribute("ṪᶔϷ͠Ըэ๓Њ҉๏ԀѢ壎кʞ4Һ"), NotifyParentProperty(true)]
	public bool ShowRefresh
	{
		get { return ShowRefreshValue; }
		set { ShowRefreshValue = value; }
	}

	/// <summary>
	///      Справочная информация
	/// </summary>
	///		
	[DefaultValue(DefaultShowHelp), DescriptionAttribute("ṪᶔϷ͠Ըэ๓Њ҉๏ԀѢ壎кʞ4Һ"), NotifyParentProperty(true)]
	public string ShowHelp
	{
		get { return ShowHelpValue; }
		set { ShowHelpValue = value; }
	}
	#endregion

	#region Базовые методы
	/// <summary>
	///      Отображение имени в редакторе
	/// </summary>
	public override string ToString()
	{
		// Returns the empty default, not the current values, so the designer shows no summary
		// text.
		return DefaultShowHelp;

	}


	/// <summary>
	///      Сброс настроек
	/// </summary>
	public void Reset()
	{
		ShowRefreshValue = DefaultShowRefresh;

		ShowHelpValue = DefaultShowHelp;
	}

	/// <summary>
	///      Клонирование параметров
	/// </summary>
	public void Clone()
	{
		// The copy is built and then dropped. Callers receive nothing.
		WebGridSettings objTemp = new WebGridSettings();
		objTemp.CopyFrom(this);
	}

	/// <summary>
	///      Копирование параметров из внешнего объекта
	/// </summary>
	/// <param name="objSource">Источник</param>
	public void CopyFrom(WebGridSettings objSource)
	{
		ShowRefreshValue = objSource.ShowRefresh;

		ShowHelpValue = objSource.ShowHelp;
	}

	/// <summary>
	///      Копирование не дефолтных параметров из внешнего объекта
	/// </summary>
	/// <param name="objSource">Источник</param>
	public void CopyFromSerializable(WebGridSettings objSource)
	{
		// Only non-default values override the target. A source at default leaves the target as it
		// was, so true never overwrites false here.
		if (!objSource.ShowRefresh)
			ShowRefreshValue = objSource.ShowRefresh;
		if (objSource.ShowHelp != DefaultShowHelp)
			this.ShowHelpValue = objSource.ShowHelp;
	} 
	#endregion

	#region Сериализация/десериализация
	/// <summary>
	///      Реализация ISerializable
	/// </summary>
	/// <param name="info">Информация о хранении</param>
	/// <param name="context">Контекст</param>
	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		// The assembly name is fixed, so deserialization resolves this type through that assembly
		// name.
		info.AssemblyName = "NorroRa.WebUI.WebGrid";
		if (IsShowRefreshChanged())
			info.AddValue("ShowRefresh", ShowRefresh);
		
		if (IsShowHelpChanged())
			info.AddValue("ShowHelp", ShowHelp);
	}
	#endregion

	/// <summary>
	///      Конструктор для десериализации 
	/// </summary>
	/// <param name="info"></param>
	/// <param name="context"></param>
	protected WebGridSettings(SerializationInfo info, StreamingContext context)
	{

		//По умолчанию устанавливаем все в дефолтное значение
		ShowRefreshValue = DefaultShowRefresh;

		ShowHelpValue = DefaultShowHelp;

		// Entries are read by name. Missing names keep their defaults, which matches GetObjectData
		// writing only changed values. Unknown names are ignored.
		foreach (SerializationEntry se in info)
		{
			switch (se.Name)
			{
				case "ShowRefresh":
					ShowRefresh = (bool)se.Value;
					break;

				case "ShowHelp":
					ShowHelp = (string)se.Value;
					break;

				default:
					break;
			}

		}					
		
	}

	#region Устновленные параметры
	
	/// <summary>
	///      Получить состояние записан ли этот объект
	/// </summary>
	/// <returns></returns>
	internal bool HasChanges()
	{
		//Проверяем есть ли что - либо записанное в настройках
		if (IsShowRefreshChanged())
			return true;

		if (IsShowHelpChanged())
			return true;

		return false;
	}

	/// <summary>
	///      Изменено ли значение ShowRefresh
	/// </summary>
	/// <returns></returns>
	protected bool IsShowRefreshChanged()
	{
		// Must stay equal to DefaultShowRefresh, or the serialize and HasChanges checks drift from
		// the default.
		bool @default = true;

		if (ShowRefresh != @default)
			return true;
		
		return false;
	}

	/// <summary>
	///      Изменено ли значение ShowHelp
	/// </summary>
	/// <returns></returns>
	protected bool IsShowHelpChanged()
	{
		// An empty string counts as unchanged. A null ShowHelp differs from it and so is treated
		// as changed.
		if (ShowHelp != DefaultShowHelp)
			return true;
		return false;
	}

	#endregion
}
