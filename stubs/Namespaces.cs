// Stand-in of the generator's runtime library: namespaces that src/ imports and that hold nothing
// it uses. Compiled into src/ itself (see backend.csproj), because an empty namespace is only
// seen inside its own compilation.
namespace GeneXus.Cache { }
namespace GeneXus.Controllers { }
namespace GeneXus.Data { }
namespace GeneXus.Data.ADO { }
namespace GeneXus.Db { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Resources { }
namespace GeneXus.Search { }
namespace GeneXus.Storage { }
namespace GeneXus.Web { }
namespace GeneXus.Web.Security { }
namespace GeneXus.WebComponents { }
namespace GeneXus.XML { }
