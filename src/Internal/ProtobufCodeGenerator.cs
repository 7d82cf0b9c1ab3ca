/*
 * Turns message definitions into C# source text, where each message becomes a class implementing
 * IProtobufMessage with properties, Serialize, Deserialize and a cached CalculateSize. Field
 * objects hold a name, C# type, wire format, number, option and nullability, fixed when they are
 * built: derived from a primitive type, or set for message and enum fields.
 * ProtobufMessageDefinition collects fields keyed by number, and write walks them once per
 * generated method, asking getWriteValue, getReadValue and getCalculateSize for per-field
 * statements. GetComplete wraps the classes between GetStart and GetEnd; callers building the
 * pieces themselves must call GetStart, Get, then GetEnd, since Get emits no namespace.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
  internal class ProtobufCodeGenerator {
    /// <summary>
    /// Emits the using lines and opens the namespace with a brace that is left unmatched until
    /// GetEnd supplies the closing one.
    /// </summary>
    public string GetStart(string @namespace) {
      var output = new StringBuilder();
      output.AppendLine("using System;");
      output.AppendLine("using MicroProtobuf;");
      output.AppendLine("using System.Collections.Generic;");
      output.AppendLine("");
      output.AppendLine("namespace "+@namespace+"{");
      return output.ToString();
    }

    public string GetComplete(string @namespace, ProtobufMessageDefinition message, string indention) {
      return GetComplete(@namespace, new []{message}, indention);
    }

    public string GetComplete(string @namespace, IEnumerable<ProtobufMessageDefinition> messages, string indention) {
      return
        GetStart(@namespace)+
        Get(messages, indention)+
        GetEnd();
    }

    public string Get(ProtobufMessageDefinition message, string indention) {
      return Get(new[] { message }, indention);
    }
    /// <summary>
    /// Emits only the class bodies, without usings or namespace, so the result must sit inside the
    /// text from GetStart and GetEnd to compile.
    /// </summary>
    public string Get(IEnumerable<ProtobufMessageDefinition> messages, string indention) {
      var output = new StringBuilder();
      // The flag is set after the first message, so a blank line separates consecutive classes but
      // none comes before the first; an empty sequence yields an empty string.
      bool first = false;
      foreach(var message in messages) {
        if(first) {
          output.AppendLine("");
        }else{
          first = true;
        }
        write(message, output, indention);
      }
      return output.ToString();
    }

    public string GetEnd() {
      return "}";
    }

    /// <summary>
    /// Every emitted line starts with the indention string, and members get extra tabs on top of
    /// it; the message's fields are walked separately for properties, Serialize, Deserialize and
    /// CalculateSize.
    /// </summary>
    private void write(ProtobufMessageDefinition msg, StringBuilder output, string indention) {
      string i = indention;
      output.AppendLine(i+"#region Protobuf: "+msg.Name);
      output.AppendLine(i+"public class "+msg.Name+" : IProtobufMessage{");
      foreach(var field in msg.Fields) {
        // Repeated fields become List properties that stay null until read or assigned; the
        // FieldNumber text is only a trailing comment in the output.
        if(field.Option==FieldOptions.Repeated) {
          output.AppendLine(i+"\tpublic List<"+field.CSharpType+"> "+field.Name+"{get;set;} //FieldNumber="+field.FieldNumber);
        }else{
          output.AppendLine(i+"\tpublic "+field.CSharpType+" "+field.Name+" {get;set;} //FieldNumber="+field.FieldNumber);
        }
      }
      output.AppendLine("");
      output.AppendLine(i+"\t#region IProtobufMessage Members");
      output.AppendLine(i+"\tpublic void Serialize(ProtobufWriter writer, object sizeCacheId) {");
      foreach(var field in msg.Fields) {
        switch(field.Option) {
          // Optional fields are written only when they differ from their type's default, so an
          // optional int holding 0 produces no bytes at all.
          case FieldOptions.Optional:
            output.AppendLine(i+"\t\tif( "+field.Name+" != default("+field.CSharpType+") ){ "+getWriteValue(field, field.Name)+" }");
            break;
          case FieldOptions.Required:
            // A required reference-typed field that is null throws at serialize time; value-typed
            // required fields are written unconditionally.
            if(field.CSharpTypeCanBeNull) {
              output.AppendLine(i+"\t\tif( "+field.Name+" != null ){ "+getWriteValue(field, field.Name)+" }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: "+field.Name+"\"); }");
            }else{
              output.AppendLine(i+"\t\t"+getWriteValue(field, field.Name));
            }
            break;
          case FieldOptions.Repeated:
            // Write repeated
            var writeSingle = getWriteValue(field, "x")+";";
            if(field.CSharpTypeCanBeNull) {
              writeSingle = "if(x!=null){ "+writeSingle+" }";
            }
            // A null or empty list writes nothing.
            output.AppendLine(i+"\t\tif( "+field.Name+"!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+writeSingle+" } }");
            break; 
          default:
            throw new ProtocolBufferException("Unknown option: "+field.Option);
        }
      }
      output.AppendLine(i+"\t}");
      output.AppendLine("");
      output.AppendLine(i+"\tpublic void Deserialize(ProtobufReader reader) {");
      output.AppendLine(i+"\t\tint fieldNumber; WireType wireType;");
      // The generated loop reads headers until ReadHeader returns false; a known field number
      // whose wire type differs from the recorded one throws InvalidProtobufStream, and unknown
      // numbers are skipped.
      output.AppendLine(i+"\t\twhile(reader.ReadHeader(out fieldNumber, out wireType)) {");
      output.AppendLine(i+"\t\t\tswitch(fieldNumber) {");
      foreach(var field in msg.Fields) {
        // The list is created lazily before the first element is added, so reading into an object
        // whose list is already set appends to its existing contents.
        string prefix = field.Option==FieldOptions.Repeated ? " if("+field.Name+"==null){"+field.Name+"=new List<"+field.CSharpType+">();}; " : "";
        output.AppendLine(i+"\t\t\t\tcase "+field.FieldNumber+": if(wireType==WireType."+field.WireType+"){ "+prefix+getReadValue(field)+" }else{throw new ProtobufException.InvalidProtobufStream("+field.FieldNumber+",\""+field.Name+"\");};break;");
      }
      output.AppendLine(i+"\t\t\t\tdefault:");
      output.AppendLine(i+"\t\t\t\t\treader.Skip(fieldNumber, wireType);break;//skip field");
      output.AppendLine(i+"\t\t\t}");
      output.AppendLine(i+"\t\t}");
      output.AppendLine(i+"\t}");
      output.AppendLine("");

      // Each generated instance keeps the last id and total; a call with the same id object,
      // compared by reference, returns the stored total without recomputing.
      output.AppendLine(i+"\tprivate object cachedSizeId = null;");
      output.AppendLine(i+"\tprivate int cachedSize = 0;");
      output.AppendLine(i+"\tpublic int CalculateSize(object sizeCacheId) {");
      output.AppendLine(i+"\t\tif(cachedSizeId == sizeCacheId) { return cachedSize; }");
      output.AppendLine(i+"\t\tint size = 0;");
      foreach(var field in msg.Fields) {
        switch(field.Option) {
          case FieldOptions.Optional:
            output.AppendLine(i+"\t\tif( "+field.Name+" != default("+field.CSharpType+") ){ size += "+getCalculateSize(field, field.Name)+"; }");
            break;
          case FieldOptions.Required:
            if(field.CSharpTypeCanBeNull) {
              output.AppendLine(i+"\t\tif( "+field.Name+" != null ){ size += "+getCalculateSize(field, field.Name)+"; }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: "+field.Name+"\"); }");
            }else{
              output.AppendLine(i+"\t\tsize += "+getCalculateSize(field, field.Name)+";");
            }
            break;
          case FieldOptions.Repeated:
            // Mirrors the repeated case in Serialize, so the computed size covers exactly the
            // elements Serialize writes.
            var writeSingle = "size += "+getCalculateSize(field, "x")+";";
            if(field.CSharpTypeCanBeNull) {
              writeSingle = "if(x!=null){ "+writeSingle+" }";
            }
            output.AppendLine(i+"\t\tif( "+field.Name+"!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+writeSingle+" } }");
            break;
          default:
            throw new ProtocolBufferException("Unknown option: "+field.Option);
        }
      }
      // The pair is stored only after every field has been summed, so a RequiredField exception
      // leaves the previous cache in place.
      output.AppendLine(i+"\t\tcachedSizeId = sizeCacheId;");
      output.AppendLine(i+"\t\tcachedSize = size;");
      output.AppendLine(i+"\t\treturn size;");
      output.AppendLine(i+"\t}");

      output.AppendLine(i+"\t#endregion");
      output.AppendLine(i+"}");
      output.AppendLine(i+"#endregion");
    }

    private string getReadValue(ProtobufField field) {
      // Repeated fields Add each value read, while other fields are assigned, so a later
      // occurrence of a non-repeated field overwrites an earlier one.
      var prefix = field.Option==FieldOptions.Repeated ? field.Name+".Add(" : field.Name+" = ";
      var suffix = field.Option==FieldOptions.Repeated ? ");" : ";";
      if(field is ProtobufPrimitiveField) {
        var f = (ProtobufPrimitiveField)field;
        // The reader method name comes from the FieldType name: a field of type SInt64 named Score
        // yields "Score = reader.ReadSInt64();".
        return prefix+"reader.Read"+f.Type+"()"+suffix;
      }else if(field is ProtobufMessageField) {
        // Message fields are read into a fresh instance of the field's C# type.
        return prefix+"reader.ReadMessage(new "+field.CSharpType+"())"+suffix;
      }else if(field is ProtobufEnumField) {
        // Enums travel as Int32 values and are cast back to the enum type on read.
        return prefix+"("+field.CSharpType+")reader.ReadInt32()"+suffix;
      }else{
        throw new ProtocolBufferException("Unexpected field:"+field.GetType().FullName);
      }
    }

    private string getWriteValue(ProtobufField field, string variableName) {
      if(field is ProtobufPrimitiveField) {
        var f = (ProtobufPrimitiveField)field;
        // For an Int32 field number 3 named Count this yields "writer.WriteTag(3,WireType.Varint);
        // writer.WriteInt32(Count);".
        return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.Write"+f.Type+"("+variableName+");";
      }else if(field is ProtobufMessageField) {
        // The caller's sizeCacheId is forwarded so the nested message is written with the same
        // cache token.
        return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteMessage("+variableName+", sizeCacheId);";
      }else if(field is ProtobufEnumField) {
        return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteInt32((int)"+variableName+");";
      }else{
        throw new ProtocolBufferException("Unexpected field:"+field.GetType().FullName);
      }
    }

    private string getCalculateSize(ProtobufField field, string variableName) {
      // For an Int32 field number 3 named Count the finished expression is
      // "(ProtobufSizeCalculator.GetTagSize(3)+ProtobufSizeCalculator.GetInt32Size(Count))".
      string result = "(ProtobufSizeCalculator.GetTagSize("+field.FieldNumber+")+";
      if(field is ProtobufPrimitiveField) {
        var f = (ProtobufPrimitiveField)field;
        result += "ProtobufSizeCalculator.Get"+f.Type+"Size("+variableName+")";
      }else if(field is ProtobufMessageField) {
        result += "ProtobufSizeCalculator.GetMessageSize("+variableName+", sizeCacheId)";
      }else if(field is ProtobufEnumField) {
        result += "ProtobufSizeCalculator.GetInt32Size((int)"+variableName+")";
      }else{
        throw new ProtocolBufferException("Unexpected field:"+field.GetType().FullName);
      }
      return result+")";
    }
  }

  internal abstract class ProtobufField {
    public readonly string Name;
    public readonly string CSharpType;
    public readonly WireFormat WireType;
    public readonly int FieldNumber;
    public readonly FieldOptions Option;
    public readonly bool CSharpTypeCanBeNull;
    public ProtobufField(string name, string cSharpType, WireFormat wireType, int fieldNumber, FieldOptions option, bool cSharpTypeCanBeNull) {
      // Zero and negative numbers are rejected, as is anything from 19000 through 19999; for
      // example 19500 throws ArgumentOutOfRangeException.
      if(fieldNumber < 1 || (fieldNumber >= 19000 && fieldNumber <= 19999)) { // Note: Protocol buffers does not allow the reserved field ranges here
        throw new ArgumentOutOfRangeException("Invalid protobuf field number: "+fieldNumber);
      }
      Name = name;
      CSharpType = cSharpType;
      CSharpTypeCanBeNull = cSharpTypeCanBeNull;
      WireType = wireType;
      FieldNumber = fieldNumber;
      Option = option;
    }
  }

  internal class ProtobufPrimitiveField : ProtobufField {
    public readonly FieldType Type;
    /// <summary>
    /// The single FieldType decides the C# type, the wire format and nullability through the three
    /// static helpers, and tag becomes the field number.
    /// </summary>
    public ProtobufPrimitiveField(string name, FieldType type, int tag, FieldOptions option) : base(name, getCSharpType(type), getWireType(type), tag, option, getCanBeNull(type)) {
      Type = type;
    }
    /// <summary>
    /// Several protobuf types share a C# type, for example Int32, SInt32 and SFixed32 all map to
    /// int, so only the FieldType and wire format tell their encodings apart.
    /// </summary>
    public static string getCSharpType(FieldType type) {
      switch(type) {
        case FieldType.Double: return "double";
        case FieldType.Float: return "float";
        case FieldType.Int32: return "int";
        case FieldType.Int64: return "long";
        case FieldType.UInt32: return "uint";
        case FieldType.UInt64: return "ulong";
        case FieldType.SInt32: return "int";
        case FieldType.SInt64: return "long";
        case FieldType.Fixed32: return "uint";
        case FieldType.Fixed64: return "ulong";
        case FieldType.SFixed32: return "int";
        case FieldType.SFixed64: return "long";
        case FieldType.Bool: return "bool";
        case FieldType.String: return "string";
        case FieldType.Bytes: return "byte[]";
        default: throw new ProtocolBufferException("unknown type:"+type);
      }
    }
    /// <summary>
    /// This is the wire type that generated Deserialize code demands for the field: Varint for
    /// variable-length integers and bool, Fixed32 or Fixed64 for 4- and 8-byte values,
    /// LengthDelimited for string and bytes.
    /// </summary>
    public static WireFormat getWireType(FieldType type) {
      switch(type) {
        case FieldType.Double: return WireFormat.Fixed64;
        case FieldType.Float: return WireFormat.Fixed32;
        case FieldType.Int32: return WireFormat.Varint;
        case FieldType.Int64: return WireFormat.Varint;
        case FieldType.UInt32: return WireFormat.Varint;
        case FieldType.UInt64: return WireFormat.Varint;
        case FieldType.SInt32: return WireFormat.Varint;
        case FieldType.SInt64: return WireFormat.Varint;
        case FieldType.Fixed32: return WireFormat.Fixed32;
        case FieldType.Fixed64: return WireFormat.Fixed64;
        case FieldType.SFixed32: return WireFormat.Fixed32;
        case FieldType.SFixed64: return WireFormat.Fixed64;
        case FieldType.Bool: return WireFormat.Varint;
        case FieldType.String: return WireFormat.LengthDelimited;
        case FieldType.Bytes: return WireFormat.LengthDelimited;
        default: throw new ProtocolBufferException("unknown type:"+type);
      }
    }
    /// <summary>
    /// Only string and bytes count as nullable here, which is what switches on the null checks for
    /// required and repeated primitive fields.
    /// </summary>
    public static bool getCanBeNull(FieldType type) {
      switch(type) {
        case FieldType.String:
        case FieldType.Bytes:
          return true;
        default:
          return false;
      }
    }
  }

  internal class ProtobufMessageField : ProtobufField {
    /// <summary>
    /// Message fields are always length-delimited and nullable, so required ones are null-checked
    /// and null list entries skipped.
    /// </summary>
    public ProtobufMessageField(string name, string cSharpType, int tag, FieldOptions option) : base(name, cSharpType, WireFormat.LengthDelimited, tag, option, true) {
    }
  }

  internal class ProtobufEnumField : ProtobufField {
    /// <summary>
    /// Enum fields use Varint and are not nullable, so a required enum is always written.
    /// </summary>
    public ProtobufEnumField(string name, string enumCSharpType, int tag, FieldOptions option) : base(name, enumCSharpType, WireFormat.Varint, tag, option, false) {
    }
  }

  internal class ProtobufMessageDefinition {
    public readonly string Name;
    /// <summary>
    /// Keyed by field number, so adding a field whose number is already present replaces the
    /// earlier field instead of adding a duplicate.
    /// </summary>
    private Dictionary<int, ProtobufField> fields = new Dictionary<int, ProtobufField>();
    public IEnumerable<ProtobufField> Fields {
      get {
        return fields.Values;
      }
    }
    public ProtobufMessageDefinition(string name) {
      this.Name = name;
    }
    /// <summary>
    /// Returns the same definition so several Add calls can be chained.
    /// </summary>
    public ProtobufMessageDefinition Add(ProtobufField field) {
      fields[field.FieldNumber] = field;
      return this;
    }
  }
}
