// Stand-in for namespaces of the maker's libraries (TELVOVIO.Modulos, .BPOBack, .BPOAcesso) that
// ObdeTra imports without using any of their types. A namespace that holds no type is not seen from
// another assembly, so each holds one empty internal marker class, and nothing else.
namespace TELVOVIO.Modulos.DML { internal static class Marcador { } }
namespace TELVOVIO.Modulos.BLL { internal static class Marcador { } }
namespace TELVOVIO.Modulos.CRUD.Core { internal static class Marcador { } }
namespace TELVOVIO.Modulos.CRUD.BD.Entidades { internal static class Marcador { } }
namespace TELVOVIO.BPOBack.Core { internal static class Marcador { } }
namespace TELVOVIO.BPOBack.DAL { internal static class Marcador { } }
namespace TELVOVIO.BPOAcesso.Codigo { internal static class Marcador { } }
namespace TELVOVIO.BPOAcesso.DAL { internal static class Marcador { } }
