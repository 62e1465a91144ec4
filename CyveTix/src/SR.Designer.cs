namespace CyveTix
{
    using System.Reflection;
    using System.Globalization;
    using LanriVo;
    

    internal sealed class SR
    {
        private SR()
        {
        }

        private static System.Resources.ResourceManager _rm = new System.Resources.ResourceManager("CyveTix.SR", typeof(SR).Assembly);
        internal static CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

        public static string PleaseWait
        {
            get
            {
                return _rm.GetString("PleaseWait", ci);
            }
        }

        public static string SSONLINEWIZARD_CALCULATING_SIZE
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Calculating_size", ci);
            }
        }

        public static string SSONLINEWIZARD_NO_FILES_SELECTED
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_No_files_selected", ci);
            }
        }

        public static string SS_RECOVER_TO_SELECT_FOLDER
        {
            get
            {
                return _rm.GetString("SS_RecoverTo_SelectFolder", ci);
            }
        }

        public static string SSONLINEWIZARD_SUMMARY_OF_YOUR_DATA
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Summary_of_your_data", ci);
            }
        }

        public static string SSONLINEWIZARD_OF_DATA_SELECTED
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_of_data_selected", ci);
            }
        }

        public static string SSONLINEWIZARD_CHOOSE_WHAT_YOU_WANT_BELNETIA
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Choose_what_you_want_Belnetia", ci);
            }
        }

        public static string SSONLINEWIZARD_CHOOSE_WHAT_YOU_WANT
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Choose_what_you_want", ci);
            }
        }

        public static string SS_MAIN_NEXT_BACKUP_RUN
        {
            get
            {
                return _rm.GetString("SS_Main_NextBackupRun", ci);
            }
        }

        public static string SSONLINEWIZARD_CONGRATULATIONS
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Congratulations", ci);
            }
        }

        public static string SSONLINEWIZARD_CONGRATULATIONS_BELNETIA
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Congratulations_Belnetia", ci);
            }
        }

        public static string TT_PROTECT_PerformProtection
        {
            get
            {
                return _rm.GetString("TaskTime_PerformProtection", ci);
            }
        }

        public static string OnlineBackup_Sheduler_RUN_MY_BACKUP
        {
            get
            {
                return _rm.GetString("OnlineBackup_Sheduler.RunMyBackup", ci);
            }
        }

        public static string SSONLINEWIZARD_THIS_VIEW_SETS_UP
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_This_view_sets_up", ci);
            }
        }

        public static string OnlineBackup_Sheduler_AllowToRun
        {
            get
            {
                return _rm.GetString("OnlineBackup_Sheduler.AllowToRun", ci);
            }
        }

        public static string SSONLINEWIZARD_JUST_A_FEW_MORE
        {
            get
            {
                return _rm.GetString("SSOnlineWizard_Just_a_few_more", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_STEP1_SEARCH_FOR_BACKUPS
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Step1_Search_for_backups", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_STEP2_SELECT_BACKUPS
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Step2_Select_backups", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_STEP3_SET_YOUR_RECOVERY_LOCATION
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Step3_Set_your_recovery_location", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_STEP3_DETAILS
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Step3_Details", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_SEARCH_BY_CRITERIA
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Search_by_criteria", ci);
            }
        }

        public static string SS_RECOVER_TO_NO_FOLDER_SELECTED
        {
            get
            {
                return _rm.GetString("SS_RecoverTo_No_Folder_Selected", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_RESULTS_OF_YOUR_SEARCH
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Results_of_your_search", ci);
            }
        }

        public static string SSONLINERECOVERYWIZARD_SPECIFY_PLACE
        {
            get
            {
                return _rm.GetString("SSOnlineRecoveryWizard_Specify_place", ci);
            }
        }

        public static string SS_MAIN_ERROR_REFRESH_FROM_SERVER
        {
            get
            {
                return _rm.GetString("SS_Main_ErrorRefreshFromServer", ci);
            }
        }


        internal struct BackupWizard
        {
            public static string YouLikeToExit
            {
                get
                {
                    return _rm.GetString("BackupWizard.YouLikeToExit", ci);
                }
            }

            public static string YouLikeToExitToClassicView
            {
                get
                {
                    return _rm.GetString("BackupWizard.YouLikeToExitToClassicView", ci);
                }
            }

            public static string RunBackupNow
            {
                get
                {
                    return _rm.GetString("BackupWizard.RunBackupNow", ci);
                }
            }

            public static string RunBackupNowThen
            {
                get
                {
                    return _rm.GetString("BackupWizard.RunBackupNowThen", ci);
                }
            }
        }


        internal struct OnlineRecovery
        {
            public static string YouLikeToExit
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.YouLikeToExit", ci);
                }
            }

            public static string YouLikeToExitToClassicView
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.YouLikeToExitToClassicView", ci);
                }
            }

            public static string WaitData
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.WaitData", ci);
                }
            }

            public static string SearchResult
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.SearchResult", ci);
                }
            }

            public static string SearchResultNoResults
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.SearchResultNoResults", ci);
                }
            }

            public static string FileNotSelect
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.FileNotSelect", ci);
                }
            }

            public static string PleaseSelectFile
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.PleaseSelectFile", ci);
                }
            }

            public static string LocationNotSelect
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.LocationNotSelect", ci);
                }
            }

            public static string PleaseSelectLocation
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.PleaseSelectLocation", ci);
                }
            }

            public static string SerachFilterCantBeNull
            {
                get
                {
                    return _rm.GetString("OnlineRecovery.SerachFilterCantBeNull", ci);
                }
            }
        }

        internal struct SearchFiles
        {
            public static string Description
            {
                get
                {
                    LocalizationService.GetString(_rm);
                    return _rm.GetString("SearchFiles.Description", ci);
                }
            }

            public static string TypeOfCompareNotSupported
            {
                get
                {
                    return _rm.GetString("SearchFiles.TypeOfCompareNotSupported", ci);
                }
            }

            public static string SizeAny
            {
                get
                {
                    return _rm.GetString("SearchFiles.SizeAny", ci);
                }
            }

            public static string SizeEqual
            {
                get
                {
                    return _rm.GetString("SearchFiles.SizeEqual", ci);
                }
            }

            public static string SizeMore
            {
                get
                {
                    return _rm.GetString("SearchFiles.SizeMore", ci);
                }
            }

            public static string SizeLess
            {
                get
                {
                    return _rm.GetString("SearchFiles.SizeLess", ci);
                }
            }

            public static string Date
            {
                get
                {
                    return _rm.GetString("SearchFiles.Date", ci);
                }
            }

            public static string DateAny
            {
                get
                {
                    return _rm.GetString("SearchFiles.DateAny", ci);
                }
            }

            public static string DateToday
            {
                get
                {
                    return _rm.GetString("SearchFiles.DateToday", ci);
                }
            }

            public static string TypeFile
            {
                get
                {
                    return _rm.GetString("SearchFiles.TypeFile", ci);
                }
            }

            public static string TypeFileAny
            {
                get
                {
                    return _rm.GetString("SearchFiles.TypeFileAny", ci);
                }
            }

            public static string NameFile
            {
                get
                {
                    return _rm.GetString("SearchFiles.NameFile", ci);
                }
            }

            public static string NameFileAny
            {
                get
                {
                    return _rm.GetString("SearchFiles.NameFileAny", ci);
                }
            }
        }

        internal struct Global
        {
            public static string AllFilesAndFolders
            {
                get
                {
                    return _rm.GetString("Global.AllFilesAndFolders", ci);
                }
            }

            public static string UndefinedFileType
            {
                get
                {
                    return _rm.GetString("Global.UndefinedFileType", ci);
                }
            }
        }

        internal struct Buttons
        {
            public static string Next
            {
                get
                {
                    return _rm.GetString("Buttons.Next", ci);
                }
            }

            public static string Finish
            {
                get
                {
                    return _rm.GetString("Buttons.Finish", ci);
                }
            }
        }

        internal struct Step1
        {
            public static string Processing
            {
                get
                {
                    return _rm.GetString("Step1.Processing", ci);
                }
            }

            public static string Calculated
            {
                get
                {
                    return _rm.GetString("Step1.Calculated", ci);
                }
            }
        }

        internal struct Step3
        {
            public static string EmailReport
            {
                get
                {
                    return _rm.GetString("Step3.EmailReport", ci);
                }
            }
        }
    }
}
