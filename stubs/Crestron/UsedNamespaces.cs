// Stand-in for the SIMPL+ runtime: namespaces that modules only name in a using, with nothing of
// them called. They are compiled with the modules, since an empty namespace does not pass from
// one assembly to another.
namespace Amib.Threading { }
namespace Crestron.SimplSharpPro { }
namespace Crestron.SimplSharpPro.CrestronThread { }
namespace Crestron.SimplSharpPro.Diagnostics { }
namespace Crestron.SimplSharpPro.EthernetCommunication { }
namespace Crestron.SimplSharpPro.UI { }
