namespace LocalBackupLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interfaces of the type library, as tlbimp writes them: the default interface
    /// with the coclass attached. The event interfaces are markers; the providers add and remove
    /// handlers through add_/remove_ methods.
    /// </summary>
    [ComImport]
    [Guid("0108D3FE-FD1D-4E03-9170-58610B2DE944")]
    [CoClass(typeof(AxLocalBackupClass))]
    public interface AxLocalBackup : _DAxLocalBackup, _DAxLocalBackupEvents_Event
    {
    }

    [ComVisible(false)]
    public interface _DAxLocalBackupEvents_Event
    {
    }

    [ComImport]
    [Guid("0FAF80B3-0ADF-4840-BE52-8AE3B24E5592")]
    [CoClass(typeof(EnumLangsClass))]
    public interface EnumLangs : _DEnumLangs
    {
    }

    [ComImport]
    [Guid("A6ED053F-BBD9-4AAF-90D6-08F89ADA8BB6")]
    [CoClass(typeof(WizardButtonClass))]
    public interface WizardButton : _DWizardButton
    {
    }

    /// <summary>
    /// Positions in CurrentWizardButtons and in WizardButtonStateChanged; lbcwbpMax is the count.
    /// </summary>
    public enum LBCWizardButtonPos : int
    {
        lbcwbpCancel = 0,
        lbcwbpBack = 1,
        lbcwbpNext = 2,
        lbcwbpMax = 3,
    }
}
