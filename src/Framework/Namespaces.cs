// Namespaces that files import but take nothing from.
namespace Framework.MVVMFrame { }
namespace Framework.Asset { }
namespace Framework.Directing { }
namespace Framework.Utility { }
namespace Framework.Message.Msg { }
namespace framework { }
namespace Utils { }
namespace Debuger { }
namespace EventCode { }
namespace Protocol { }
namespace Net { }
namespace Number { }
namespace Fish { }
namespace DataConfig { }
namespace MessageExConfig { }
namespace EntitasStudio { }
