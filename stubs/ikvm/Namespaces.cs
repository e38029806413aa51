//-- Stand-in for the namespaces that the usings of ConvTable4933.cs name: the IKVM runtime and the
//-- Java class library that it carries. No served package holds them and ConvTable4933 uses none
//-- of their types, so they are declared here empty.
namespace IKVM { }
namespace IKVM.Attributes { }
namespace IKVM.Runtime { }
namespace java.io { }
namespace java.lang { }
namespace java.lang.annotation { }
namespace java.lang.management { }
namespace java.lang.reflect { }
namespace java.math { }
namespace java.security { }
namespace java.util { }
namespace java.util.concurrent.atomic { }
