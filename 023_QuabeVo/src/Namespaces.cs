// Namespaces the code imports (using) from which no caller takes a type: declared so the imports resolve.
namespace QuabeVo.IO { }
namespace QuabeVo.Db { }
namespace QuabeVo.Collections { }
namespace QuabeVo.Properties { }
