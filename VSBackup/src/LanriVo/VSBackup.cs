using System;
using System.Runtime.InteropServices;
using System.Security;

namespace LanriVo 
{
    /// <summary>
    /// The numeric values are set explicitly, so reordering the members does not change their
    /// stored values.
    /// </summary>
    public enum ConfigurationType 
    { 
        /// <summary>
        /// IxroTixRecovery
        /// </summary>
        IxroTix=0, 

        /// <summary>
        /// VALSAFEN_V3 
        /// </summary>
        VALSAFEN_V3=1, 

        /// <summary>
        /// VALSAFEN_V4
        /// </summary>
        VALSAFEN_V4=2,
        
        /// <summary>
        /// BelneTia
        /// </summary>
        BelneTia =3
    };
}
