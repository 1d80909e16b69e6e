// Stand-in for GeneXus.Procedure and GeneXus.Metadata of the GeneXus .NET runtime.
using System;
using System.Linq;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      public virtual void initialize( ) { }
      public virtual void cleanup( ) { }
      protected void exitApplication( ) { }
      /// <summary>
      /// Returns the callback as is; the GeneXus runtime wraps it to carry the caller's culture to
      /// the new thread.
      /// </summary>
      public static WaitCallback PropagateCulture( WaitCallback callback ) => callback;
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      /* Creates the named class by reflection and calls the method. */
      public static object Execute( string assembly, string nameSpace, string className, object[] constructorArgs, string method, object[] args )
      {
         // The assembly name is ignored and the type is searched for in the assemblies already
         // loaded; the GeneXus runtime loads the named assembly.
         Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(nameSpace + "." + className)).First(t => t != null);
         object instance = Activator.CreateInstance(type, constructorArgs);
         return type.GetMethod(method, args.Select(a => a.GetType()).ToArray()).Invoke(instance, args);
      }
   }
}

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      public static string GetServerKey( ) => "";
   }
}

/* Namespaces that the generated files name and use nothing of (a namespace exists only with a type in it). */
namespace GeneXus.Cache { public static class GxNamespace { } }
namespace GeneXus.Configuration { public static class GxNamespace { } }
namespace GeneXus.Reports { public static class GxNamespace { } }
namespace GeneXus.XML { public static class GxNamespace { } }
namespace GeneXus.Search { public static class GxNamespace { } }
namespace GeneXus.Mail { public static class GxNamespace { } }
namespace GeneXus.Messaging { public static class GxNamespace { } }
namespace GeneXus.Resources { public static class GxNamespace { } }
namespace GeneXus.Storage { public static class GxNamespace { } }
namespace GeneXus.Cryptography { public static class GxNamespace { } }
namespace GeneXus.Http.Client { public static class GxNamespace { } }
namespace GeneXus.Data.ADO { public static class GxNamespace { } }
namespace GeneXus.Data.Types { public static class GxNamespace { } }
namespace GeneXus.Data.NTier.ADO { public static class GxNamespace { } }
namespace GeneXus.Web { public static class GxNamespace { } }
namespace System.Web.Security { public static class GxNamespace { } }
