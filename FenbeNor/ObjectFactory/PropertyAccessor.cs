/*
 * Reads and writes one named public property through delegates built once from emitted IL, rather
 * than calling reflection on every access. The constructor finds the property, builds a getter
 * delegate if the property can be read and a setter delegate if it can be written, and keeps the
 * PropertyInfo. GetValue and SetValue just invoke those delegates, so all reflection cost is paid
 * at construction. Value types are boxed on the way out and unboxed on the way in.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace FenbeNor.ObjectFactory
{
  public  class PropertyAccessor
    {
        private const string sGetValue = "GetValue";
        private PropertyInfo mpropertyInfo;

        public object GetValue(object component)
        {
            // The getter delegate is null only when the property was not readable at construction.
            if (getValueHandler == null)
            {


                throw new InvalidOperationException();


            }


            return getValueHandler(component);
        }

        public void SetValue(object component, object value)
        {
            // Convert.ChangeType first converts the value to the property's type, for example the
            // string "42" to the int 42 for an Int32 property. Any exception, including a missing
            // setter or a failed conversion, is caught and printed to the console, and the caller
            // never sees it.
            try
            {
                if (setValueHandler == null)
                    throw new InvalidOperationException();
                setValueHandler(component, System.Convert.ChangeType(value, mpropertyInfo.PropertyType));
            }

            catch(Exception eError)
            {
                Console.WriteLine(eError);
            }
        }


        /// <summary>
        /// The property the accessor reads and writes, as found on the owner type it was built for.
        /// </summary>
        public PropertyInfo Property
        {
            get { return mpropertyInfo; }
        }

        public PropertyAccessor(Type ownerType, string propertyName)
        {
            // GetProperty finds only public properties by exact name. If none matches, it returns
            // null and the CanRead check below throws NullReferenceException.
            PropertyInfo propertyInfo = ownerType.GetProperty(propertyName);
            
            // The stored copy backs the Property getter and the target type used by SetValue.
            mpropertyInfo = ownerType.GetProperty(propertyName);
            
            if (propertyInfo.CanRead)
            {
                getValueHandler = CreateGetValueHandler(propertyInfo);
            }

            if (propertyInfo.CanWrite)
            {
                setValueHandler = CreateSetValueHandler(propertyInfo);
            }
        }




        /// <summary>
        /// The component is passed as object whatever the owner type is, and for a static property
        /// the emitted code never loads it.
        /// </summary>
        protected delegate object GetValueHandler(object component);


        protected delegate void SetValueHandler(object component, object value);


        private SetValueHandler setValueHandler;
        private GetValueHandler getValueHandler;



        protected virtual GetValueHandler CreateGetValueHandler(PropertyInfo propertyInfo)
        {
            MethodInfo getMethod = propertyInfo.GetGetMethod();
            // Passing true skips visibility checks in the emitted body. The method is associated
            // with PropertyAccessor.
            DynamicMethod handler = new DynamicMethod(sGetValue, typeof(object),
               new Type[] { typeof(object) }, typeof(PropertyAccessor), true);


            ILGenerator il = handler.GetILGenerator();


            // A static getter (UserContext.SessionContext, say) takes no instance.
            if (!getMethod.IsStatic)
                il.Emit(OpCodes.Ldarg_0);


            // OpCodes.Call invokes this exact getter without virtual dispatch.
            il.Emit(OpCodes.Call, getMethod);


            Type type = getMethod.ReturnType;
            // A value-type result such as an int is boxed to fit the object return type, while a
            // reference result is returned as is.
            if (type.IsValueType)
            {
                il.Emit(OpCodes.Box, type);
            }


            il.Emit(OpCodes.Ret);


            return handler.CreateDelegate(typeof(GetValueHandler)) as GetValueHandler;


        }

        protected virtual SetValueHandler CreateSetValueHandler(PropertyInfo propertyInfo)
        {
            // GetSetMethod(false) returns only a public setter. With a non-public setter the
            // delegate stays null, and SetValue then hits InvalidOperationException, which its
            // catch prints.
            MethodInfo setMethod = propertyInfo.GetSetMethod(false);
            if (setMethod == null)
                return null;
            DynamicMethod handler = new DynamicMethod("SetValue",
             typeof(void), new Type[] { typeof(object), typeof(object) },
             typeof(PropertyAccessor), true);


            ILGenerator il = handler.GetILGenerator();


            if (!setMethod.IsStatic)
                il.Emit(OpCodes.Ldarg_0);


            // The value goes on the stack after the instance, which matches the setter's argument
            // order.
            il.Emit(OpCodes.Ldarg_1);


            Type type = setMethod.GetParameters()[0].ParameterType;
            if (type.IsValueType)
            {
                // Unbox_Any turns the boxed object into the setter's value type. A reference value
                // is passed through with no cast.
                il.Emit(OpCodes.Unbox_Any, type);
            }


            il.Emit(OpCodes.Call, setMethod);
            
            


            il.Emit(OpCodes.Ret);
            return handler.CreateDelegate(typeof(SetValueHandler)) as SetValueHandler;
        }
    }


}
