// Stand-in of the generator's runtime library: creates a class of the program by its name and calls
// one of its methods by name.
using System;
using System.Linq;

namespace GeneXus.Metadata
{
	public static class ClassLoader
	{
		static Type FindType( string fullName )
		{
			return AppDomain.CurrentDomain.GetAssemblies( ).Select( assembly => assembly.GetType( fullName)).First( type => type != null);
		}

		public static object GetInstance( string assemblyName ,
		                                  string fullName ,
		                                  Object[] constructorArgs )
		{
			return Activator.CreateInstance( FindType( fullName), constructorArgs);
		}

		/// <summary>
		/// Out parameters of the method come back in their places of the argument array.
		/// </summary>
		public static void Execute( string assemblyName ,
		                            string nameSpace ,
		                            string className ,
		                            Object[] constructorArgs ,
		                            string methodName ,
		                            Object[] args )
		{
			object instance = GetInstance( assemblyName, nameSpace + "." + className, constructorArgs);
			instance.GetType( ).GetMethods( ).First( m => m.Name == methodName && m.GetParameters( ).Length == args.Length).Invoke( instance, args);
		}
	}
}
