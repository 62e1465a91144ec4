using System;
using AxLocalBackupLib;
using LocalBackupLib;

namespace LocalBackup
{
  //
  // Achtung: Es darf an diesem File nur dann etwas geändert werden,
  // wenn der Wizard auch geändert wurde !
  // ==> LocalBackup.pitp 
  //
  public class WizardPageControlChangedEventArgs : EventArgs
  {
    private LocalBackupLib._WizardControlEnum _ctrl;

    public WizardPageControlChangedEventArgs(_DAxLocalBackupEvents_WizardPageControlChangedEvent e)
    {
      // Only the control id is copied; the ActiveX event object is not kept.
      _ctrl = e.ctrl;
    }

    public LocalBackupLib._WizardControlEnum Ctrl
    {
      get {return _ctrl;}
    }
  }
}
