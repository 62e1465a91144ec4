namespace NordaRix {
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class SR {
        
        private SR() {
        }
        
        private static global::System.Resources.ResourceManager _rm = new global::System.Resources.ResourceManager("NordaRix.SR", typeof(SR).Assembly);
        
        private static global::System.Globalization.CultureInfo ci = global::System.Threading.Thread.CurrentThread.CurrentUICulture;

        internal struct Condition {
            public static string CharEnumCondition_Blanks {
                get {
                    return _rm.GetString("Condition.CharEnumCondition_Blanks", ci);
                }
            }
            
            public static string CharEnumCondition_NotBlanks {
                get {
                    return _rm.GetString("Condition.CharEnumCondition_NotBlanks", ci);
                }
            }
            
            public static string CharEnumCondition_BlanksAndNotBlanks {
                get {
                    return _rm.GetString("Condition.CharEnumCondition_BlanksAndNotBlanks", ci);
                }
            }
            
            public static string CompareEqualCondition {
                get {
                    return _rm.GetString("Condition.CompareEqualCondition", ci);
                }
            }
            
            public static string CompareNotEqualCondition {
                get {
                    return _rm.GetString("Condition.CompareNotEqualCondition", ci);
                }
            }
            
            public static string LengthMaxCondition {
                get {
                    return _rm.GetString("Condition.LengthMaxCondition", ci);
                }
            }
            
            public static string LengthMinCondition {
                get {
                    return _rm.GetString("Condition.LengthMinCondition", ci);
                }
            }
            
            public static string RegexCondition {
                get {
                    return _rm.GetString("Condition.RegexCondition", ci);
                }
            }
            
            public static string ConfirmPasswordValidateCondition {
                get {
                    return _rm.GetString("Condition.ConfirmPasswordValidateCondition", ci);
                }
            }
        }

        internal struct Size {
            public static string bytes {
                get {
                    return _rm.GetString("Size.bytes", ci);
                }
            }
            
            public static string Kb {
                get {
                    return _rm.GetString("Size.Kb", ci);
                }
            }
            
            public static string Mb {
                get {
                    return _rm.GetString("Size.Mb", ci);
                }
            }
            
            public static string Gb {
                get {
                    return _rm.GetString("Size.Gb", ci);
                }
            }
            
            public static string Tb {
                get {
                    return _rm.GetString("Size.Tb", ci);
                }
            }
        }
    }
}
