/*
 * Edits a WebInput control through Windows Forms sub-wizard pages: it copies the control's
 * settings into each page, reads the edited values back, and commits them only if the result
 * passes a constraint check. Each page is matched by the simple name of its runtime type and
 * routed to a typed overload that moves a fixed set of fields one way (InitializeSubWizardData) or
 * the other (UpdateSubWizardData). All edits land on a working clone made in the constructor.
 * UpdateData resets that clone, applies the defaults of the chosen input kind, replays every page,
 * and then copies the clone over the original. Culture codes are shown to users as descriptive
 * names through a fixed code-to-name table that is read in both directions.
 */
using System;
using System.Collections.Generic;
using NorroRa.WebUI.WebInput;
using NorroRa.WebUI.WebControls.WebInputWizard.SubWizards;
using System.Collections;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebControls.WebInputWizard {
    /// <summary>
    /// Holds one editing session. Create it once per control being edited, initialize pages from
    /// it, then call UpdateData to commit.
    /// </summary>
    internal class WebInputWizardManager {

        /// <summary>
        /// webInput is the working copy that every page except the input-type page reads from and
        /// writes to. oriWebInput is the instance passed in; it changes only when UpdateData
        /// succeeds, and the input-type page receives it directly.
        /// </summary>
        private WebInput webInput, oriWebInput;
        /// <summary>
        /// Maps culture codes such as "en-US" to display names such as "English - United States".
        /// Forward lookups use TryGetValue; reverse lookups scan the values in GetCultureInfoKey.
        /// </summary>
        private Dictionary<string, string> cultureInfoList;

        /// <summary>
        /// The clone is taken before any page sees data, so edits made through the pages stay off
        /// the passed-in control until UpdateData copies them back. The culture table must be built
        /// here because every culture-aware overload reads it.
        /// </summary>
        internal WebInputWizardManager(WebInput webInput) {
            this.oriWebInput = webInput;
            // The as cast yields null rather than throwing if Clone returns something other than a
            // WebInput, and every later use of webInput depends on this value.
            this.webInput = this.oriWebInput.Clone() as WebInput;
            CreateCultureInfoList();
        }

        /// <summary>
        /// Reverse lookup: walks the table and returns the code of the first entry whose display
        /// name equals the argument exactly, using case-sensitive string ==. For example, "French -
        /// Canada" gives "fr-CA". If nothing matches, including a null argument, the result is "",
        /// and the update overloads store that as the culture name.
        /// </summary>
        private string GetCultureInfoKey(string fullCultureInfoName) {
            string key = "";
            foreach(KeyValuePair<string, string> item in cultureInfoList) {
                if(item.Value == fullCultureInfoName) {
                    key = item.Key;
                    break;
                }
            }
            return key;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so a duplicated code fails
        /// when the manager is constructed. Display names must also stay distinct:
        /// GetCultureInfoKey stops at the first match, so two entries sharing a name would make one
        /// of their codes unreachable from the pages.
        /// </summary>
        private void CreateCultureInfoList() {
            cultureInfoList = new Dictionary<string, string>();
            cultureInfoList.Add("af-ZA", "Afrikaans - South Africa");
            cultureInfoList.Add("sq-AL", "Albanian - Albania");
            cultureInfoList.Add("ar-DZ", "Arabic - Algeria");
            cultureInfoList.Add("ar-BH", "Arabic - Bahrain");
            cultureInfoList.Add("ar-EG", "Arabic - Egypt");
            cultureInfoList.Add("ar-IQ", "Arabic - Iraq");
            cultureInfoList.Add("ar-JO", "Arabic - Jordan");
            cultureInfoList.Add("ar-KW", "Arabic - Kuwait");
            cultureInfoList.Add("ar-LB", "Arabic - Lebanon");
            cultureInfoList.Add("ar-LY", "Arabic - Libya");
            cultureInfoList.Add("ar-MA", "Arabic - Morocco");
            cultureInfoList.Add("ar-OM", "Arabic - Oman");
            cultureInfoList.Add("ar-QA", "Arabic - Qatar");
            cultureInfoList.Add("ar-SA", "Arabic - Saudi Arabia");
            cultureInfoList.Add("ar-SY", "Arabic - Syria");
            cultureInfoList.Add("ar-TN", "Arabic - Tunisia");
            cultureInfoList.Add("ar-AE", "Arabic - United Arab Emirates");
            cultureInfoList.Add("ar-YE", "Arabic - Yemen");
            cultureInfoList.Add("hy-AM", "Armenian - Armenia");
            cultureInfoList.Add("az-AZ-Cyrl", "Azeri (Cyrillic) - Azerbaijan");
            cultureInfoList.Add("az-AZ-Latn", "Azeri (Latin) - Azerbaijan");
            cultureInfoList.Add("eu-ES", "Basque - Basque");
            cultureInfoList.Add("be-BY", "Belarusian - Belarus");
            cultureInfoList.Add("bg-BG", "Bulgarian - Bulgaria");
            cultureInfoList.Add("ca-ES", "Catalan - Catalan");
            cultureInfoList.Add("zh-HK", "Chinese - Hong Kong SAR");
            cultureInfoList.Add("zh-MO", "Chinese - Macao SAR");
            cultureInfoList.Add("zh-CN", "Chinese - China");
            cultureInfoList.Add("zh-CHS", "Chinese (Simplified)");
            cultureInfoList.Add("zh-SG", "Chinese - Singapore");
            cultureInfoList.Add("zh-TW", "Chinese - Taiwan");
            cultureInfoList.Add("zh-CHT", "Chinese (Traditional)");
            cultureInfoList.Add("hr-HR", "Croatian - Croatia");
            cultureInfoList.Add("cs-CZ", "Czech - Czech Republic");
            cultureInfoList.Add("da-DK", "Danish - Denmark");
            cultureInfoList.Add("div-MV", "Dhivehi - Maldives");
            cultureInfoList.Add("nl-BE", "Dutch - Belgium");
            cultureInfoList.Add("nl-NL", "Dutch - The Netherlands");
            cultureInfoList.Add("en-AU", "English - Australia");
            cultureInfoList.Add("en-BZ", "English - Belize");
            cultureInfoList.Add("en-CA", "English - Canada");
            cultureInfoList.Add("en-CB", "English - Caribbean");
            cultureInfoList.Add("en-IE", "English - Ireland");
            cultureInfoList.Add("en-JM", "English - Jamaica");
            cultureInfoList.Add("en-NZ", "English - New Zealand");
            cultureInfoList.Add("en-PH", "English - Philippines");
            cultureInfoList.Add("en-ZA", "English - South Africa");
            cultureInfoList.Add("en-TT", "English - Trinidad and Tobago");
            cultureInfoList.Add("en-GB", "English - United Kingdom");
            cultureInfoList.Add("en-US", "English - United States");
            cultureInfoList.Add("en-ZW", "English - Zimbabwe");
            cultureInfoList.Add("et-EE", "Estonian - Estonia");
            cultureInfoList.Add("fo-FO", "Faroese - Faroe Islands");
            cultureInfoList.Add("fa-IR", "Farsi - Iran");
            cultureInfoList.Add("fi-FI", "Finnish - Finland");
            cultureInfoList.Add("fr-BE", "French - Belgium");
            cultureInfoList.Add("fr-CA", "French - Canada");
            cultureInfoList.Add("fr-FR", "French - France");
            cultureInfoList.Add("fr-LU", "French - Luxembourg");
            cultureInfoList.Add("fr-MC", "French - Monaco");
            cultureInfoList.Add("fr-CH", "French - Switzerland");
            cultureInfoList.Add("gl-ES", "Galician - Galician");
            cultureInfoList.Add("ka-GE", "Georgian - Georgia");
            cultureInfoList.Add("de-AT", "German - Austria");
            cultureInfoList.Add("de-DE", "German - Germany");
            cultureInfoList.Add("de-LI", "German - Liechtenstein");
            cultureInfoList.Add("de-LU", "German - Luxembourg");
            cultureInfoList.Add("de-CH", "German - Switzerland");
            cultureInfoList.Add("el-GR", "Greek - Greece");
            cultureInfoList.Add("gu-IN", "Gujarati - India");
            cultureInfoList.Add("he-IL", "Hebrew - Israel");
            cultureInfoList.Add("hi-IN", "Hindi - India");
            cultureInfoList.Add("hu-HU", "Hungarian - Hungary");
            cultureInfoList.Add("is-IS", "Icelandic - Iceland");
            cultureInfoList.Add("id-ID", "Indonesian - Indonesia");
            cultureInfoList.Add("it-IT", "Italian - Italy");
            cultureInfoList.Add("it-CH", "Italian - Switzerland");
            cultureInfoList.Add("ja-JP", "Japanese - Japan");
            cultureInfoList.Add("kn-IN", "Kannada - India");
            cultureInfoList.Add("kk-KZ", "Kazakh - Kazakhstan");
            cultureInfoList.Add("kok-IN", "Konkani - India");
            cultureInfoList.Add("ko-KR", "Korean - Korea");
            cultureInfoList.Add("ky-KG", "Kyrgyz - Kyrgyzstan");
            cultureInfoList.Add("lv-LV", "Latvian - Latvia");
            cultureInfoList.Add("lt-LT", "Lithuanian - Lithuania");
            cultureInfoList.Add("mk-MK", "Macedonian - Former Yugoslav Republic of Macedonia");
            cultureInfoList.Add("ms-BN", "Malay - Brunei");
            cultureInfoList.Add("ms-MY", "Malay - Malaysia");
            cultureInfoList.Add("mr-IN", "Marathi - India");
            cultureInfoList.Add("mn-MN", "Mongolian - Mongolia");
            cultureInfoList.Add("nb-NO", "Norwegian (Bokmål) - Norway");
            cultureInfoList.Add("nn-NO", "Norwegian (Nynorsk) - Norway");
            cultureInfoList.Add("pl-PL", "Polish - Poland");
            cultureInfoList.Add("pt-BR", "Portuguese - Brazil");
            cultureInfoList.Add("pt-PT", "Portuguese - Portugal");
            cultureInfoList.Add("pa-IN", "Punjabi - India");
            cultureInfoList.Add("ro-RO", "Romanian - Romania");
            cultureInfoList.Add("ru-RU", "Russian - Russia");
            cultureInfoList.Add("sa-IN", "Sanskrit - India");
            cultureInfoList.Add("sr-SP-Cyrl", "Serbian (Cyrillic) - Serbia");
            cultureInfoList.Add("sr-SP-Latn", "Serbian (Latin) - Serbia");
            cultureInfoList.Add("sk-SK", "Slovak - Slovakia");
            cultureInfoList.Add("sl-SI", "Slovenian - Slovenia");
            cultureInfoList.Add("es-AR", "Spanish - Argentina");
            cultureInfoList.Add("es-BO", "Spanish - Bolivia");
            cultureInfoList.Add("es-CL", "Spanish - Chile");
            cultureInfoList.Add("es-CO", "Spanish - Colombia");
            cultureInfoList.Add("es-CR", "Spanish - Costa Rica");
            cultureInfoList.Add("es-DO", "Spanish - Dominican Republic");
            cultureInfoList.Add("es-EC", "Spanish - Ecuador");
            cultureInfoList.Add("es-SV", "Spanish - El Salvador");
            cultureInfoList.Add("es-GT", "Spanish - Guatemala");
            cultureInfoList.Add("es-HN", "Spanish - Honduras");
            cultureInfoList.Add("es-MX", "Spanish - Mexico");
            cultureInfoList.Add("es-NI", "Spanish - Nicaragua");
            cultureInfoList.Add("es-PA", "Spanish - Panama");
            cultureInfoList.Add("es-PY", "Spanish - Paraguay");
            cultureInfoList.Add("es-PE", "Spanish - Peru");
            cultureInfoList.Add("es-PR", "Spanish - Puerto Rico");
            cultureInfoList.Add("es-ES", "Spanish - Spain");
            cultureInfoList.Add("es-UY", "Spanish - Uruguay");
            cultureInfoList.Add("es-VE", "Spanish - Venezuela");
            cultureInfoList.Add("sw-KE", "Swahili - Kenya");
            cultureInfoList.Add("sv-FI", "Swedish - Finland");
            cultureInfoList.Add("sv-SE", "Swedish - Sweden");
            cultureInfoList.Add("syr-SY", "Syriac - Syria");
            cultureInfoList.Add("ta-IN", "Tamil - India");
            cultureInfoList.Add("tt-RU", "Tatar - Russia");
            cultureInfoList.Add("te-IN", "Telugu - India");
            cultureInfoList.Add("th-TH", "Thai - Thailand");
            cultureInfoList.Add("tr-TR", "Turkish - Turkey");
            cultureInfoList.Add("uk-UA", "Ukrainian - Ukraine");
            cultureInfoList.Add("ur-PK", "Urdu - Pakistan");
            cultureInfoList.Add("uz-UZ-Cyrl", "Uzbek (Cyrillic) - Uzbekistan");
            cultureInfoList.Add("uz-UZ-Latn", "Uzbek (Latin) - Uzbekistan");
            cultureInfoList.Add("vi-VN", "Vietnamese - Vietnam");
        }

        /// <summary>
        /// Picks an overload by the simple type name of the page, then casts with as, so the cast's
        /// compile-time type selects the matching private overload. A page whose type name isn't
        /// listed is skipped silently, and renaming a page class stops it from being filled without
        /// any error. A null argument throws at GetType.
        /// </summary>
        internal void InitializeSubWizardData(System.Windows.Forms.UserControl userControl) {
            switch(userControl.GetType().Name) {
                case "InputTypeSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.InputTypeSubWizard);
                    break;
                case "BehaviorFullSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.BehaviorFullSubWizard);
                    break;
                case "BehaviorSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.BehaviorSubWizard);
                    break;
                case "DateTimeEditorSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.DateTimeEditorSubWizard);
                    break;
                case "DateTimeFreeInputAdvSettingSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.DateTimeFreeInputAdvSettingSubWizard);
                    break;
                case "DateTimeFreeInputSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.DateTimeFreeInputSubWizard);
                    break;
                case "MaskedDatetimeInputAdvSettingSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.MaskedDatetimeInputAdvSettingSubWizard);
                    break;
                case "MaskedDatetimeInputSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.MaskedDatetimeInputSubWizard);
                    break;
                case "MaskedInputSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.MaskedInputSubWizard);
                    break;
                case "NumberEditorSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.NumberEditorSubWizard);
                    break;
                case "NumberSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.NumberSubWizard);
                    break;
                case "NumberAdvSettingSubWizard":
                    InitializeSubWizardData(userControl as SubWizards.NumberAdvSettingSubWizard);
                    break;
            }
        }

        /// <summary>
        /// Unlike every other page, this one gets the original instance rather than the working
        /// clone, so it sees the settings as last committed, not edits held in the clone.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.InputTypeSubWizard wizard) {
            wizard.webInput = this.oriWebInput;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Copies the seven behaviour values from the clone into the page's fields, then calls
        /// RefreshDisplay. RefreshDisplay comes last so that it works from the values just
        /// assigned, a pattern every overload here follows.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.BehaviorFullSubWizard wizard) {
            wizard.emptyAsNull = this.webInput.EmptyAsNull;
            wizard.nullable = this.webInput.Nullable;
            wizard.readOnly = this.webInput.ReadOnly;
            wizard.numericInput = this.webInput.NumericInput;
            wizard.maxLength = this.webInput.MaxLength;
            wizard.characterCasing = this.webInput.CharacterCasing;
            wizard.initialSelection = this.webInput.InitialSelection;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Covers the same settings as the full behaviour page minus numeric input, maximum length
        /// and character casing. Those three are neither shown nor written back through this page.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.BehaviorSubWizard wizard) {
            wizard.emptyAsNull = this.webInput.EmptyAsNull;
            wizard.nullable = this.webInput.Nullable;
            wizard.readOnly = this.webInput.ReadOnly;
            wizard.initialSelection = this.webInput.InitialSelection;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Mirrors all eleven DateTimeEditor properties onto the page; UpdateSubWizardData writes
        /// the same eleven back.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.DateTimeEditorSubWizard wizard) {
            wizard.isEnabledDateTimeEditor = this.webInput.DateTimeEditor.IsEnabled;
            wizard.showHeader = this.webInput.DateTimeEditor.ShowHeader;
            wizard.showHeaderDay = this.webInput.DateTimeEditor.ShowHeaderDay;
            wizard.showOtherMonthDay = this.webInput.DateTimeEditor.ShowOtherMonthDay;
            wizard.showFooter = this.webInput.DateTimeEditor.ShowFooter;
            wizard.skipNavigateHoliday = this.webInput.DateTimeEditor.SkipNavigateHoliday;
            wizard.isCollaborateWithHighLight = this.webInput.DateTimeEditor.IsCollaborateWithHighLight;
            wizard.accessKey = this.webInput.DateTimeEditor.AccessKey;
            wizard.enterValueKey = this.webInput.DateTimeEditor.EnterValueKey;
            wizard.switchKey = this.webInput.DateTimeEditor.SwitchKey;
            wizard.footerTodayText = this.webInput.DateTimeEditor.FooterTodayText;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Error settings come from DisplayFormat, not EditFormat, because free date-time input is
        /// set up as a display format by SetWebInputDisplayFormatState. The highlight values come
        /// from the shared HighLight object.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.DateTimeFreeInputAdvSettingSubWizard wizard) {
            wizard.errorMessage = this.webInput.DisplayFormat.ErrorMessage;
            wizard.errorText = this.webInput.DisplayFormat.ErrorText;
            wizard.isValidateOnChange = this.webInput.DisplayFormat.IsValidateOnChange;
            wizard.highLightIsEnabled = this.webInput.HighLight.IsEnabled;
            wizard.highLightAutoTabWhenFilled = this.webInput.HighLight.AutoTabWhenFilled;
            wizard.highLightIsSelected = this.webInput.HighLight.IsSelected;
            wizard.RefreshDisplay();
        }

        private void InitializeSubWizardData(SubWizards.DateTimeFreeInputSubWizard wizard) {
            wizard.format = this.webInput.DisplayFormat.Format;
            String fullName = "";
            // TryGetValue sets its out argument to null when the code is absent, so the ""
            // initializer does not survive. A code missing from the table, such as an empty
            // CultureName, leaves the page's cultureFullName null.
            cultureInfoList.TryGetValue(this.webInput.CultureInfo.CultureName, out fullName);
            wizard.cultureFullName = fullName;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Masked counterpart of the free-input advanced page. It uses the same error and highlight
        /// values, but reads the error values from EditFormat, and adds value spinning, holiday
        /// navigation and the drop-down year range.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.MaskedDatetimeInputAdvSettingSubWizard wizard) {
            wizard.errorMessage = this.webInput.EditFormat.ErrorMessage;
            wizard.errorText = this.webInput.EditFormat.ErrorText;
            wizard.isValidateOnChange = this.webInput.EditFormat.IsValidateOnChange;
            wizard.highLightIsEnabled = this.webInput.HighLight.IsEnabled;
            wizard.highLightAutoTabWhenFilled = this.webInput.HighLight.AutoTabWhenFilled;
            wizard.highLightIsSelected = this.webInput.HighLight.IsSelected;
            wizard.isValueSpinnable = this.webInput.EditFormat.IsValueSpinnable;
            wizard.skipNavigateHoliday = this.webInput.EditFormat.SkipNavigateHoliday;
            wizard.minDropDownYear = this.webInput.EditFormat.MinDropDownYear;
            wizard.maxDropDownYear = this.webInput.EditFormat.MaxDropDownYear;

            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Loads the edit format, the culture as a display name (null when the code is not in the
        /// table) and the mask expression.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.MaskedDatetimeInputSubWizard wizard) {
            wizard.format = this.webInput.EditFormat.Format;
            String fullName = "";
            cultureInfoList.TryGetValue(this.webInput.CultureInfo.CultureName, out fullName);
            wizard.cultureFullName = fullName;
            wizard.maskExpression = this.webInput.EditFormat.MaskInfo.MaskExpression;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Only the mask expression is exchanged with the plain masked-input page.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.MaskedInputSubWizard wizard) {
            wizard.maskExpression = this.webInput.EditFormat.MaskInfo.MaskExpression;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Mirrors the four CalculatorEditor properties onto the page.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.NumberEditorSubWizard wizard) {
            wizard.isEnabledCalculatorEditor = this.webInput.CalculatorEditor.IsEnabled;
            wizard.isCollaborateWithHighLight = this.webInput.CalculatorEditor.IsCollaborateWithHighLight;
            wizard.accessKey = this.webInput.CalculatorEditor.AccessKey;
            wizard.enterValueKey = this.webInput.CalculatorEditor.EnterValueKey;
            wizard.RefreshDisplay();
        }

        private void InitializeSubWizardData(SubWizards.NumberSubWizard wizard) {
            // The number counts as dynamic only when EditFormat is enabled and of Numeric type,
            // which is the state SetWebInputEditFormatState(MaskType.Numeric) produces. Otherwise
            // the format shown comes from DisplayFormat.
            if(this.webInput.EditFormat.Type == MaskType.Numeric && this.webInput.EditFormat.IsEnabled) {
                wizard.format = this.webInput.EditFormat.Format;
                wizard.isDynamic = true;
            }
            else {
                wizard.format = this.webInput.DisplayFormat.Format;
                wizard.isDynamic = false;
                // isGroupSeparatorLess is computed only on the static branch. It is true when the
                // culture's group separator is null or empty, which is the state
                // UpdateSubWizardData leaves after a format containing "g". On the dynamic branch
                // the page's field keeps whatever value it already held.
                wizard.isGroupSeparatorLess = (String.IsNullOrEmpty(this.webInput.CultureInfo.GetInternalNumberFormatInfo().NumberGroupSeparator));
            }
            String fullName = "";
            cultureInfoList.TryGetValue(this.webInput.CultureInfo.CultureName, out fullName);
            wizard.cultureFullName = fullName;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Error settings come from EditFormat when the input is an enabled Numeric edit format,
        /// otherwise from DisplayFormat if that is enabled. When neither is enabled, the page's
        /// error fields keep their earlier values. Highlight values are copied in every case.
        /// </summary>
        private void InitializeSubWizardData(SubWizards.NumberAdvSettingSubWizard wizard) {
            if(this.webInput.EditFormat.IsEnabled && this.webInput.EditFormat.Type == MaskType.Numeric) {
                wizard.errorMessage = this.webInput.EditFormat.ErrorMessage;
                wizard.errorText = this.webInput.EditFormat.ErrorText;
                wizard.isValidateOnChange = this.webInput.EditFormat.IsValidateOnChange;
            }
            else if(this.webInput.DisplayFormat.IsEnabled) {
                wizard.errorMessage = this.webInput.DisplayFormat.ErrorMessage;
                wizard.errorText = this.webInput.DisplayFormat.ErrorText;
                wizard.isValidateOnChange = this.webInput.DisplayFormat.IsValidateOnChange;
            }
            wizard.highLightIsEnabled = this.webInput.HighLight.IsEnabled;
            wizard.highLightAutoTabWhenFilled = this.webInput.HighLight.AutoTabWhenFilled;
            wizard.highLightIsSelected = this.webInput.HighLight.IsSelected;
            wizard.RefreshDisplay();
        }

        /// <summary>
        /// Mirror of InitializeSubWizardData, with the same name matching and the same silent
        /// skipping of unlisted pages. UpdateData calls it once per page.
        /// </summary>
        internal void UpdateSubWizardData(System.Windows.Forms.UserControl userControl) {
            switch(userControl.GetType().Name) {
                case "InputTypeSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.InputTypeSubWizard);
                    break;
                case "BehaviorFullSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.BehaviorFullSubWizard);
                    break;
                case "BehaviorSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.BehaviorSubWizard);
                    break;
                case "DateTimeEditorSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.DateTimeEditorSubWizard);
                    break;
                case "DateTimeFreeInputAdvSettingSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.DateTimeFreeInputAdvSettingSubWizard);
                    break;
                case "DateTimeFreeInputSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.DateTimeFreeInputSubWizard);
                    break;
                case "MaskedDatetimeInputAdvSettingSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.MaskedDatetimeInputAdvSettingSubWizard);
                    break;
                case "MaskedDatetimeInputSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.MaskedDatetimeInputSubWizard);
                    break;
                case "MaskedInputSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.MaskedInputSubWizard);
                    break;
                case "NumberEditorSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.NumberEditorSubWizard);
                    break;
                case "NumberSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.NumberSubWizard);
                    break;
                case "NumberAdvSettingSubWizard":
                    UpdateSubWizardData(userControl as SubWizards.NumberAdvSettingSubWizard);
                    break;
            }
        }

        /// <summary>
        /// Only UpdateValues is called; this overload writes no property of the working clone.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.InputTypeSubWizard wizard) {
            wizard.UpdateValues();
        }

        private void UpdateSubWizardData(SubWizards.BehaviorFullSubWizard wizard) {
            // UpdateValues runs before the page's fields are read, so whatever it stores in them
            // is what reaches the clone. The same order holds in every overload below.
            wizard.UpdateValues();
            this.webInput.EmptyAsNull = wizard.emptyAsNull;
            this.webInput.Nullable = wizard.nullable;
            this.webInput.ReadOnly = wizard.readOnly;
            this.webInput.NumericInput = wizard.numericInput;
            this.webInput.MaxLength = wizard.maxLength;
            this.webInput.CharacterCasing = wizard.characterCasing;
            this.webInput.InitialSelection = wizard.initialSelection;
        }

        /// <summary>
        /// Writes back only the four shared behaviour values. Numeric input, maximum length and
        /// character casing keep whatever the clone already holds.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.BehaviorSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.EmptyAsNull = wizard.emptyAsNull;
            this.webInput.Nullable = wizard.nullable;
            this.webInput.ReadOnly = wizard.readOnly;
            this.webInput.InitialSelection = wizard.initialSelection;
        }

        /// <summary>
        /// Writes all eleven date-time editor settings back, including IsEnabled. That can
        /// re-enable an editor that SetWebInputState had just turned off.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.DateTimeEditorSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.DateTimeEditor.IsEnabled = wizard.isEnabledDateTimeEditor;
            this.webInput.DateTimeEditor.ShowHeader = wizard.showHeader;
            this.webInput.DateTimeEditor.ShowHeaderDay = wizard.showHeaderDay;
            this.webInput.DateTimeEditor.ShowOtherMonthDay = wizard.showOtherMonthDay;
            this.webInput.DateTimeEditor.ShowFooter = wizard.showFooter;
            this.webInput.DateTimeEditor.SkipNavigateHoliday = wizard.skipNavigateHoliday;
            this.webInput.DateTimeEditor.IsCollaborateWithHighLight = wizard.isCollaborateWithHighLight;
            this.webInput.DateTimeEditor.AccessKey = wizard.accessKey;
            this.webInput.DateTimeEditor.EnterValueKey = wizard.enterValueKey;
            this.webInput.DateTimeEditor.SwitchKey = wizard.switchKey;
            this.webInput.DateTimeEditor.FooterTodayText = wizard.footerTodayText;
        }

        /// <summary>
        /// Error values go to DisplayFormat. The HighLight values written here are shared with
        /// other pages, so a later page in UpdateData's list that also writes HighLight overwrites
        /// them.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.DateTimeFreeInputAdvSettingSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.DisplayFormat.ErrorMessage = wizard.errorMessage;
            this.webInput.DisplayFormat.ErrorText = wizard.errorText;
            this.webInput.DisplayFormat.IsValidateOnChange = wizard.isValidateOnChange;
            this.webInput.HighLight.IsEnabled = wizard.highLightIsEnabled;
            this.webInput.HighLight.AutoTabWhenFilled = wizard.highLightAutoTabWhenFilled;
            this.webInput.HighLight.IsSelected = wizard.highLightIsSelected;
        }

        private void UpdateSubWizardData(SubWizards.DateTimeFreeInputSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.DisplayFormat.Format = wizard.format;
            // Turns the chosen display name back into a code, for example "Japanese - Japan"
            // becomes "ja-JP". A name not in the table, or null left from initialization, stores
            // "".
            this.webInput.CultureInfo.CultureName = GetCultureInfoKey(wizard.cultureFullName);
        }

        /// <summary>
        /// Same values as the initialization overload, written to EditFormat and HighLight in the
        /// same order.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.MaskedDatetimeInputAdvSettingSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.EditFormat.ErrorMessage = wizard.errorMessage;
            this.webInput.EditFormat.ErrorText = wizard.errorText;
            this.webInput.EditFormat.IsValidateOnChange = wizard.isValidateOnChange;
            this.webInput.HighLight.IsEnabled = wizard.highLightIsEnabled;
            this.webInput.HighLight.AutoTabWhenFilled = wizard.highLightAutoTabWhenFilled;
            this.webInput.HighLight.IsSelected = wizard.highLightIsSelected;
            this.webInput.EditFormat.IsValueSpinnable = wizard.isValueSpinnable;
            this.webInput.EditFormat.SkipNavigateHoliday = wizard.skipNavigateHoliday;
            this.webInput.EditFormat.MinDropDownYear = wizard.minDropDownYear;
            this.webInput.EditFormat.MaxDropDownYear = wizard.maxDropDownYear;
        }

        private void UpdateSubWizardData(SubWizards.MaskedDatetimeInputSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.EditFormat.Format = wizard.format;
            // Culture handling matches the free-input page. The mask expression is written after
            // the format and culture.
            this.webInput.CultureInfo.CultureName = GetCultureInfoKey(wizard.cultureFullName);
            this.webInput.EditFormat.MaskInfo.MaskExpression = wizard.maskExpression;
        }

        private void UpdateSubWizardData(SubWizards.MaskedInputSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.EditFormat.MaskInfo.MaskExpression = wizard.maskExpression;
        }

        /// <summary>
        /// Copies the four calculator settings back; IsEnabled here can override what
        /// SetWebInputState set.
        /// </summary>
        private void UpdateSubWizardData(SubWizards.NumberEditorSubWizard wizard) {
            wizard.UpdateValues();
            this.webInput.CalculatorEditor.IsEnabled = wizard.isEnabledCalculatorEditor;
            this.webInput.CalculatorEditor.IsCollaborateWithHighLight = wizard.isCollaborateWithHighLight;
            this.webInput.CalculatorEditor.AccessKey = wizard.accessKey;
            this.webInput.CalculatorEditor.EnterValueKey = wizard.enterValueKey;
        }

        private void UpdateSubWizardData(SubWizards.NumberSubWizard wizard) {
            wizard.UpdateValues();
            // The culture code is always written. The format then goes to EditFormat when the page
            // reports dynamic, otherwise to DisplayFormat with the separator and negative-pattern
            // handling below.
            this.webInput.CultureInfo.CultureName = GetCultureInfoKey(wizard.cultureFullName);
            if(wizard.isDynamic) {
                this.webInput.EditFormat.Format = wizard.format;
            }
            else {
                // A "g" anywhere in the format marks a number without group separators. Replace
                // turns every "g" into "n", and the separator is cleared when NumberFormatInfo
                // exists. For example, "g-" is stored as "n-" with an empty separator and then
                // gets pattern 3. Without "g", the separator is left unchanged.
                if(wizard.format.IndexOf("g") > -1) {
                    this.webInput.DisplayFormat.Format = wizard.format.Replace("g", "n");
                    if(webInput.CultureInfo.NumberFormatInfo!=null){
                        webInput.CultureInfo.NumberFormatInfo.NumberGroupSeparator = "";
                    }
                }
                else {
                    this.webInput.DisplayFormat.Format = wizard.format;
                }
                // Maps five negative-number shapes to integer patterns by comparing the stored
                // format after the "g" substitution. For example, "(g)" arrives as "(n)" and gets
                // 0, while "- n" gets 2. Any other format, such as plain "n", leaves
                // NumberNegativePattern as it was. The whole step is skipped when NumberFormatInfo
                // is null.
                if(webInput.CultureInfo.NumberFormatInfo!=null){
                    switch(this.webInput.DisplayFormat.Format) {
                        case "(n)":
                            this.webInput.CultureInfo.NumberFormatInfo.NumberNegativePattern = 0;
                            break;
                        case "-n":
                            this.webInput.CultureInfo.NumberFormatInfo.NumberNegativePattern = 1;
                            break;
                        case "- n":
                            this.webInput.CultureInfo.NumberFormatInfo.NumberNegativePattern = 2;
                            break;
                        case "n-":
                            this.webInput.CultureInfo.NumberFormatInfo.NumberNegativePattern = 3;
                            break;
                        case "n -":
                            this.webInput.CultureInfo.NumberFormatInfo.NumberNegativePattern = 4;
                            break;
                    }
                }
            }
        }

        private void UpdateSubWizardData(SubWizards.NumberAdvSettingSubWizard wizard) {
            wizard.UpdateValues();
            // Uses the same branch condition as the initialization overload. Here it is evaluated
            // on the clone after UpdateData has applied SetWebInputState and any earlier pages, so
            // it follows the newly chosen kind. For example, choosing dynamic numeric input
            // enables a Numeric EditFormat, so the error values go there even if they were loaded
            // from DisplayFormat.
            if(this.webInput.EditFormat.IsEnabled && this.webInput.EditFormat.Type == MaskType.Numeric) {
                this.webInput.EditFormat.ErrorMessage = wizard.errorMessage;
                this.webInput.EditFormat.ErrorText = wizard.errorText;
                this.webInput.EditFormat.IsValidateOnChange = wizard.isValidateOnChange;
            }
            else if(webInput.DisplayFormat.IsEnabled) {
                this.webInput.DisplayFormat.ErrorMessage = wizard.errorMessage;
                this.webInput.DisplayFormat.ErrorText = wizard.errorText;
                this.webInput.DisplayFormat.IsValidateOnChange = wizard.isValidateOnChange;
            }
            this.webInput.HighLight.IsEnabled = wizard.highLightIsEnabled;
            this.webInput.HighLight.AutoTabWhenFilled = wizard.highLightAutoTabWhenFilled;
            this.webInput.HighLight.IsSelected = wizard.highLightIsSelected;
        }

        /// <summary>
        /// Password mode is dropped first for every name other than "PasswordInput", so switching
        /// away from a password field returns to single-line text. The defaults of the named kind
        /// are then applied. A name not listed below gets only that password reset. isDynamic
        /// matters only for "NumericInput".
        /// </summary>
        private void SetWebInputState(String name, bool isDynamic) {
            if(name != "PasswordInput" && this.webInput.TextMode == System.Web.UI.WebControls.TextBoxMode.Password) {
                this.webInput.TextMode = System.Web.UI.WebControls.TextBoxMode.SingleLine;
            }
            switch(name) {
                case "SimpleInput":
                    SetWebInputBasicState();
                    break;
                case "PasswordInput":
                    SetWebInputBasicState();
                    this.webInput.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
                    break;
                case "DateTimeFreeInput":
                    SetWebInputDisplayFormatState(FormatType.DateTime);
                    break;
                case "MaskedDatetimeInput":
                    SetWebInputEditFormatState(MaskType.DateTime);
                    break;
                case "NumericInput":
                    SetWebInputNumberState(isDynamic);
                    break;
                case "MaskedInput":
                    SetWebInputEditFormatState(MaskType.Mask);
                    break;
            }
        }

        /// <summary>
        /// Plain text state: turns off both client editors, the display and edit formats (clearing
        /// their format strings and the mask), both error windows and highlighting.
        /// </summary>
        private void SetWebInputBasicState() {
            //ClientEditor basic state
            this.webInput.DateTimeEditor.IsEnabled = false;
            this.webInput.CalculatorEditor.IsEnabled = false;

            //DisplayFormat basic state
            this.webInput.DisplayFormat.IsEnabled = false;
            this.webInput.DisplayFormat.Format = null;
            this.webInput.DisplayFormat.ErrorWindowInfo.IsEnabled = false;

            //EditFormat basic state
            this.webInput.EditFormat.IsEnabled = false;
            this.webInput.EditFormat.Format = null;
            this.webInput.EditFormat.MaskInfo.MaskExpression = null;
            this.webInput.EditFormat.ErrorWindowInfo.IsEnabled = false;

            //HighLight basic state
            this.webInput.HighLight.IsEnabled = false;
            this.webInput.HighLight.Type = HighLightType.None;
        }

        /// <summary>
        /// Display-format kinds: disables the edit format wholesale, including its mask and error
        /// window, and disables highlighting. Only the client editor that does not fit the type is
        /// turned off, the calculator for date-time and the date-time editor otherwise; the fitting
        /// editor keeps its current state. DisplayFormat.Format is not cleared here.
        /// </summary>
        private void SetWebInputDisplayFormatState(FormatType type) {
            //EditFormat
            this.webInput.EditFormat.IsEnabled = false;
            webInput.EditFormat.Format = null;
            // With EditFormat disabled, the number pages' "enabled and Numeric" tests fail
            // whatever its type, so those pages treat the input as static.
            this.webInput.EditFormat.Type = MaskType.DateTime;
            this.webInput.EditFormat.ErrorWindowInfo.IsEnabled = false;
            this.webInput.EditFormat.MaskInfo.MaskExpression = null;

            //HighLight
            this.webInput.HighLight.IsEnabled = false;

            //ClientEditors
            if(type == FormatType.DateTime) {
                this.webInput.CalculatorEditor.IsEnabled = false;
            }
            else {
                this.webInput.DateTimeEditor.IsEnabled = false;
            }

            //DisplayFormat
            this.webInput.DisplayFormat.IsEnabled = true;
            this.webInput.DisplayFormat.Type = type;
            webInput.HighLight.Type = HighLightType.None;
        }

        /// <summary>
        /// Edit-format kinds: the reverse of the display-format setup. It disables and clears the
        /// display format, then enables the edit format and highlighting before applying
        /// type-specific settings.
        /// </summary>
        private void SetWebInputEditFormatState(MaskType type) {
            //DisplayFormat
            this.webInput.DisplayFormat.IsEnabled = false;
            webInput.DisplayFormat.Format = null;
            this.webInput.DisplayFormat.Type = FormatType.DateTime;
            this.webInput.DisplayFormat.ErrorWindowInfo.IsEnabled = false;

            //EditFormat
            this.webInput.EditFormat.IsEnabled = true;
            this.webInput.HighLight.IsEnabled = true;
            webInput.EditFormat.Type = type;

            //ClientEditors
            switch(type) {
                // Date-time masks keep the date-time editor's current state, turn off the
                // calculator and use mask highlighting.
                case MaskType.DateTime:
                    this.webInput.CalculatorEditor.IsEnabled = false;
                    this.webInput.HighLight.Type = HighLightType.Mask;
                    break;
                // Numeric and None keep highlighting enabled but set its type to None, and turn
                // off the date-time editor while leaving the calculator as is.
                case MaskType.Numeric:
                case MaskType.None:
                    this.webInput.DateTimeEditor.IsEnabled = false;
                    this.webInput.HighLight.Type = HighLightType.None;
                    break;
                // A general mask turns off both editors and clears Format. The mask expression
                // stays, and the masked-input page can set it afterwards in UpdateData.
                case MaskType.Mask:
                    this.webInput.CalculatorEditor.IsEnabled = false;
                    this.webInput.DateTimeEditor.IsEnabled = false;
                    this.webInput.EditFormat.Format = null;
                    this.webInput.HighLight.Type = HighLightType.None;
                    break;
            }
        }

        /// <summary>
        /// Static numbers use a Number display format; dynamic numbers use a Numeric edit format.
        /// This is the same split the number pages test when they load and save.
        /// </summary>
        private void SetWebInputNumberState(bool isDynamic) {
            if(!isDynamic) {
                SetWebInputDisplayFormatState(FormatType.Number);
            }
            else {
                SetWebInputEditFormatState(MaskType.Numeric);
            }
        }

        /// <summary>
        /// Commit sequence, in an order that matters. Reset clears the clone, SetWebInputState
        /// applies the kind's defaults, and the pages are replayed in list order, so page values
        /// override those defaults. For example, HighLight.IsEnabled is set true for edit formats,
        /// then replaced by a page's highLightIsEnabled. Every list element must be a UserControl,
        /// or the foreach cast throws InvalidCastException. The method returns null on success and
        /// the exception on failure, so the caller must check the result.
        /// </summary>
        internal Exception UpdateData(String selectedInputType, bool isDynamic, ArrayList userControls) {
            this.webInput.Reset();
            SetWebInputState(selectedInputType, isDynamic);
            foreach(System.Windows.Forms.UserControl userControl in userControls) {
                UpdateSubWizardData(userControl);
            }
            try {
                // An exception from the constraint check is returned rather than thrown, and the
                // original is left untouched because its Reset and CopyFrom come after this call.
                // The clone keeps the rejected values, and the next UpdateData starts by resetting
                // it again.
                this.webInput.CheckConstrains();
                // The original is reset before copying, just as the clone was reset before being
                // rebuilt, so both start from the same base state.
                this.oriWebInput.Reset();
                this.oriWebInput.CopyFrom(this.webInput);
            }
            catch(Exception ex) {
                return ex;
            }
            return null;
        }
    }
}
