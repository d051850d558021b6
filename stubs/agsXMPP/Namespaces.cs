// Stands in for the rest of the agsXMPP client library (not served): the program imports these
// namespaces but uses nothing from them, so each holds one internal marker only.
namespace agsXMPP.Collections { internal static class Imported { } }
namespace agsXMPP.Xml { internal static class Imported { } }
namespace agsXMPP.protocol { internal static class Imported { } }
namespace agsXMPP.protocol.extensions { internal static class Imported { } }
namespace agsXMPP.protocol.extensions.bytestreams { internal static class Imported { } }
namespace agsXMPP.protocol.extensions.filetransfer { internal static class Imported { } }
namespace agsXMPP.protocol.extensions.ping { internal static class Imported { } }
namespace agsXMPP.protocol.extensions.si { internal static class Imported { } }
namespace agsXMPP.protocol.iq.agent { internal static class Imported { } }
namespace agsXMPP.protocol.iq.auth { internal static class Imported { } }
namespace agsXMPP.protocol.iq.disco { internal static class Imported { } }
namespace agsXMPP.protocol.iq.gateway { internal static class Imported { } }
namespace agsXMPP.protocol.iq.iqos { internal static class Imported { } }
namespace agsXMPP.protocol.iq.last { internal static class Imported { } }
namespace agsXMPP.protocol.iq.muc { internal static class Imported { } }
namespace agsXMPP.protocol.iq.pubsub { internal static class Imported { } }
namespace agsXMPP.protocol.iq.register { internal static class Imported { } }
namespace agsXMPP.protocol.iq.si { internal static class Imported { } }
namespace agsXMPP.protocol.iq.time { internal static class Imported { } }
namespace agsXMPP.protocol.iq.vcard { internal static class Imported { } }
namespace agsXMPP.protocol.iq.version { internal static class Imported { } }
namespace agsXMPP.protocol.x { internal static class Imported { } }
namespace agsXMPP.protocol.x.muc { internal static class Imported { } }
namespace agsXMPP.sasl.core { internal static class Imported { } }
