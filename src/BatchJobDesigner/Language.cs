/*
 * Registry of the script language: it keeps namespaces by name, built-in functions by type, and
 * return types by XML name. The constructor creates the "default" namespace and fills it by
 * reflection, adding one function for each class in the BuiltInFunctions namespace that has a
 * skeleton class of the same name. It then builds the return-type table and adds a cast function
 * for each castable return type. Both later steps read return types from functions already added,
 * so the order matters. Static tables map CLR types to display names and mark the types that get
 * no cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Reflection.Emit;
using Pelrivex.BatchJobDesignerLib.Events;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJobDesigner
{
    public class Language
    {
        /// <summary>
        /// Keyed by namespace name; ns_NameChanged moves the entry when a namespace is renamed.
        /// </summary>
        Dictionary<String, Namespace> namespaces = new Dictionary<String, Namespace>();
        /// <summary>
        /// Keyed by the implementing class for reflected functions, but by the target type for cast
        /// functions.
        /// </summary>
        Dictionary<Type, BuiltInFunction> builtInFunctions = new Dictionary<Type, BuiltInFunction>();
        /// <summary>
        /// XML type name to type; it is filled once in the constructor, and namespaces added later
        /// do not update it.
        /// </summary>
        Dictionary<String, Type> TypeNameTable = new Dictionary<String, Type>();

        public IEnumerable<Namespace> Namespaces { get { return namespaces.Values; } }
        /// <summary>
        /// Throws KeyNotFoundException for a type with no registered function.
        /// </summary>
        public BuiltInFunction FindBuiltInFunction(Type f) { return builtInFunctions[f]; }

        private Namespace defaultNamespace;

        public Namespace DefaultNamespace { get { return defaultNamespace; } }

        /// <summary>
        /// Display names for common types; any other type falls back to its lowercased CLR name.
        /// </summary>
        private static Dictionary<Type, String> TypeRenamer;
        /// <summary>
        /// Types for which no object cast function is made.
        /// </summary>
        private static HashSet<Type> Uncastable;

        static Language() {
            TypeRenamer = new Dictionary<Type,string>();
            Uncastable = new HashSet<Type>();

            TypeRenamer.Add(typeof(Boolean), "Boolean");

            TypeRenamer.Add(typeof(Double), "Real");
            TypeRenamer.Add(typeof(IVariable), "Variable");
            TypeRenamer.Add(typeof(IDeclaredVariable), "Declaration Variable");
            TypeRenamer.Add(typeof(DateTime), "Date");
            TypeRenamer.Add(typeof(void), "Action");
            TypeRenamer.Add(typeof(int), "Integer");
            TypeRenamer.Add(typeof(String), "String");
            TypeRenamer.Add(typeof(Object), "Object");
            TypeRenamer.Add(typeof(StreamReader), "File Reader");
            TypeRenamer.Add(typeof(Dictionary<String,Object>), "String Dictionary");
            TypeRenamer.Add(typeof(KeyValuePair<String,Object>), "String KeyValue");   
            TypeRenamer.Add(typeof(List<String>), "String List");
            
            Uncastable.Add(typeof(void));
            Uncastable.Add(typeof(IDeclaredVariable));
            Uncastable.Add(typeof(IVariable));

            
        }

        public static String GetTypeName(Type t) {
            if (TypeRenamer.ContainsKey(t)) return TypeRenamer[t];
            // E.g. Int64 has no entry and gives "int64".
            return t.Name.ToLower();
        }

        public static String XmlName(Type t){
            // E.g. "String Dictionary" gives "string_dictionary", and Double gives "real".
            return GetTypeName(t).ToLower().Replace(" ","_");
        }


        public Namespace FindNamespace(String name)
        {
            // Throws KeyNotFoundException when no namespace has that name.
            return namespaces[name];
        }        

        public Language()
        {
            Namespace defns = new Namespace("default");
            AddNamespace(defns);
            defaultNamespace = defns;
            GenerateBuildInFunctions(defns);            
            // Runs after the built-ins are registered, because the return types are gathered from
            // functions already in the namespaces.
            GenerateReturnTypeTable();
            // Needs the finished return-type list as well, since it makes one cast function per
            // type.
            GenerateCastToFunctions(defns);
        }

        public IEnumerable<Type> ReturnTypeList { get {
            // Built anew on every read; the set merges types that several namespaces return.
            HashSet<Type> result = new HashSet<Type>();
            foreach (Namespace nmsp in namespaces.Values)
            {
                result.UnionWith( nmsp.ReturnTypes );
            }
            return result;                
        } }

        

        public void AddNamespace(Namespace ns)
        {
            // Dictionary.Add throws ArgumentException when the name is already taken.
            namespaces.Add(ns.Name,ns);
            ns.NameChanged += new EventHandler<ChangedVariableEventArgs>(ns_NameChanged);
        }

        
        public void RemoveNamespace(Namespace ns)
        {
            namespaces.Remove(ns.Name);
            // Removing a freshly made delegate works because delegates are equal when target and
            // method match.
            ns.NameChanged -= new EventHandler<ChangedVariableEventArgs>(ns_NameChanged);
        }

        /// <summary>
        /// Returns the functions of all namespaces which have return type t
        /// </summary>
        /// <param name="t">return type</param>
        public IEnumerable<DeclaredCode> FunctionsWithReturnType(Type t)
        {
            List<DeclaredCode> result = new List<DeclaredCode>();
            foreach (Namespace ns in namespaces.Values)
                result.AddRange(ns.FunctionsWhichReturns(t));   
            return result;
        }

        #region private generative functions
        private void GenerateReturnTypeTable()
        {
            foreach (Type rt in ReturnTypeList)
            {
                // Add throws if two return types share an XML name, e.g. two unmapped types whose
                // names differ only in case.
                TypeNameTable.Add(XmlName(rt), rt);
            }

        }

        private void GenerateBuildInFunctions(Namespace defns)
        {
            Assembly _mainAssembly = Assembly.GetAssembly(typeof(Language));
            if (_mainAssembly == null) throw new Exception("Assembly not found");
            System.Type[] types = null;
            try
            {
                types = _mainAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException re)
            {
                // When some types fail to load, the loadable ones are still used; the failed ones
                // appear as null entries, which throw on t.Namespace and are skipped by the outer
                // catch.
                types = re.Types;
            }
            if (types == null) throw new Exception("Assembly types not loaded");

            // Skeletons are matched by class name in another assembly: class X here needs the
            // class Pelrivex.BatchJob.Language.FunctionSkeletons.X there.
            Assembly skeletonAssembly = Assembly.GetAssembly(typeof(FunctionSkeleton));
            if (skeletonAssembly == null) throw new Exception("Assembly not found");


            foreach (Type t in types)
            {
                try
                {
                    // Types with no namespace have a null Namespace and land in the empty catch;
                    // the compiler's own types for lambdas (<>c) are no functions.
                    if (t.Namespace.Equals("Pelrivex.BatchJobDesigner.BuiltInFunctions") && !t.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
                    {
                        try
                        {
                            // With no such skeleton class, GetType returns null and CreateInstance
                            // throws ArgumentNullException, so the class is reported on the
                            // console and left out.
                            FunctionSkeleton skeleton = (FunctionSkeleton)Activator.CreateInstance(skeletonAssembly.GetType("Pelrivex.BatchJob.Language.FunctionSkeletons."+t.Name));
                            BuiltInFunction bif = new BuiltInFunction(t, skeleton);
                            defns.AddFunction(bif);
                            builtInFunctions.Add(t, bif);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Language contruction error: " + e.Message);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void GenerateCastToFunctions(Namespace defns)
        {
            AssemblyName fixCaster_AssemblyName = new AssemblyName();
            fixCaster_AssemblyName.Name = "fixCasterAssembly";
            // A run-only dynamic assembly, defined again each time a Language is constructed.
            AssemblyBuilder fixCasterAssembly = Thread.GetDomain().DefineDynamicAssembly(fixCaster_AssemblyName, AssemblyBuilderAccess.Run);
            ModuleBuilder fixCaster_Module = fixCasterAssembly.DefineDynamicModule("fixCasterModule");

            foreach (Type returnTypeOfVar in ReturnTypeList)            
                if (!Uncastable.Contains(returnTypeOfVar))
                {
                    // One empty subclass of ObjectCaster per type, named after the type's short
                    // name, e.g. objectCastToDouble for Double.
                    TypeBuilder fixCaster = fixCaster_Module.
                        DefineType("objectCastTo" + returnTypeOfVar.Name, TypeAttributes.Public,
                       typeof(Lib.ObjectCaster));
                    fixCaster.CreateType();

                    FunctionSkeleton fs = new Pelrivex.BatchJob.Language.ManualSkeletons.ObjectCaster(returnTypeOfVar, GetTypeName(returnTypeOfVar));
                    Lib.ObjectCasterDeclaration dr = new Lib.ObjectCasterDeclaration(fs);
                    defns.AddFunction(dr);
                    // Keyed by the target type, so FindBuiltInFunction(typeof(String)) returns the
                    // cast to String.
                    builtInFunctions.Add(returnTypeOfVar, dr);
                }
        }


        #endregion

        private void ns_NameChanged(object sender, ChangedVariableEventArgs e)
        {
            // Moves the namespace from its old name to its new one; Add throws if the new name is
            // already in use.
            namespaces.Remove((String)e.Old);
            namespaces.Add((String)e.New, (Namespace)sender);
        }

        public Type GetReturnType(string p)
        {
            Type t;
            // Unlike the other lookups here, an unknown name gives null instead of throwing.
            if (TypeNameTable.TryGetValue(p, out t)) return t;
            return null;
        }
    }



}
