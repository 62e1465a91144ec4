// Namespaces the steps name in using lines; nothing of them is used.
namespace NordaRix.Forms
{
}

namespace NordaRix.Tools
{
}

namespace NordaRix.Settings
{
}

namespace LanriVo.Tools.Updates
{
}

namespace LanriVo.Tools.OnlineBackup
{
}

namespace LanriVo.CompressionMethods
{
}

namespace LanriVo.Encodings
{
}

namespace LanriVo.PathFilters
{
}

namespace CalnoNo.RecoveryInfo
{
}

namespace CalnoNo.Validation
{
}
