/*
 * Configuration kinds; Belnetia is an alias of BelneTia, so both share one value.
 */
namespace LanriVo
{
	public enum ConfigurationType
	{
		IxroTix,
		VALSAFEN_V3,
		VALSAFEN_V4,
		BelneTia,
		Belnetia = BelneTia,
		FENTEDOR,
		None,
		WorkstationProfessional,
		ServerStandard
	}
}
