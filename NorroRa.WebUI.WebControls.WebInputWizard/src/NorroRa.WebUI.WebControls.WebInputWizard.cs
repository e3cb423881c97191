/*
 * Declares the wizard state identifiers, the three-member contract a sub-wizard implements, and
 * the handler signature for navigation link events.
 */
namespace NorroRa.WebUI.WebControls.WebInputWizard {
    /// <summary>
    /// Values are implicit and count from zero in declaration order, so reordering members shifts
    /// their numbers.
    /// </summary>
    internal enum WebInputWizardState {
        BehaviorFullSubWizard,
        BehaviorSubWizard,
        CalculatorSubWizard,
        DateTimeEditorSubWizard,
        DateTimeFreeInputAdvSettingSubWizard,
        DateTimeFreeInputSubWizard,
        InputTypeSubWizard,
        MaskedDatetimeInputAdvSettingSubWizard,
        MaskedDatetimeInputSubWizard,
        MaskedInputSubWizard,
        NumberEditorSubWizard,
        NumberSubWizard,
        RadioButtonGroupUserControl
    }
}
namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards {
    internal interface IWebInputSubWizard {
        void RefreshDisplay();
        void UpdateValues();
        bool IsValid();
    }
    public delegate void NavigateLinkEventHandler(object sender, NavigateLinkEventArgs e);
}
