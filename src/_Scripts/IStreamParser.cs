/*
 * Binary stream hooks that read or write a reflected field of an object, write a whole object, or
 * read a value of a given Type.
 */
using System;
using System.IO;
using System.Reflection;
public interface IStreamParser {
    void Write (BinaryWriter writer, object vo, FieldInfo info);
    void Read (BinaryReader reader, object vo, FieldInfo info);
    void Write (BinaryWriter writer, object vo);
    object GetValue (BinaryReader reader, Type type);
}
