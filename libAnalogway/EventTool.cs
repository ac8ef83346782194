// 008 only names this namespace in a using; nothing of it is called. It is compiled with the
// modules, since an empty namespace does not pass from one assembly to another.
namespace libAnalogway.EventTool { }
