// Namespaces that the first commit's files import by a using line but that hold no type they use.
namespace Util { }
namespace SoaScapeLibForMappings { }
namespace SdefGenerateLib { }
namespace SoaScapeLib.Reporter { }
namespace Reconciler.Logic { }
