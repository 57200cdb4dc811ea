using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Deep copies of serializable objects, made by writing the object graph to memory with the
    /// binary formatter and reading it back. Event subscribers marked NonSerialized are not
    /// copied. A null source gives the default value.
    /// </summary>
    public static class ObjectCopier
    {
        public static T Clone<T>(T source)
        {
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
