/*
 * Builds a protobuf message definition in memory, renders it with ProtobufCodeGenerator and checks
 * the C# text by substring. The checks therefore depend on the generator's exact spacing and
 * punctuation. The second test covers the field-number check made when a field is constructed.
 */
using System;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	public class CodeGeneratorTests {
		[Fact]
		public void GeneratedMessageHasThePropertiesAndCasesOfItsFields() {
			// Uses one field of each option, required, optional and repeated, each with its own
			// write, read and size rule.
			var message = new ProtobufMessageDefinition("Player")
				.Add(new ProtobufPrimitiveField("Name", FieldType.String, 1, FieldOptions.Required))
				.Add(new ProtobufPrimitiveField("Level", FieldType.Int32, 2, FieldOptions.Optional))
				.Add(new ProtobufMessageField("Items", "Item", 3, FieldOptions.Repeated));
			var code = new ProtobufCodeGenerator().GetComplete("Game", message, "");

			Assert.StartsWith("using System;", code);
			Assert.Contains("namespace Game{", code);
			Assert.EndsWith("}", code);
			Assert.Contains("public class Player : IProtobufMessage{", code);
			Assert.Contains("public string Name {get;set;} //FieldNumber=1", code);
			Assert.Contains("public List<Item> Items{get;set;} //FieldNumber=3", code);
			// Required: null throws; optional: the default is left out; repeated: null elements are skipped.
			Assert.Contains("if( Name != null ){ writer.WriteTag(1,WireType.LengthDelimited); writer.WriteString(Name); }else{throw new ProtobufException.RequiredField(", code);
			Assert.Contains("if( Level != default(int) ){ writer.WriteTag(2,WireType.Varint); writer.WriteInt32(Level); }", code);
			Assert.Contains("foreach(var x in Items ){ if(x!=null){ writer.WriteTag(3,WireType.LengthDelimited); writer.WriteMessage(x, sizeCacheId);", code);
			// A field read with the wrong wire type throws with both its number and its name.
			Assert.Contains("case 2: if(wireType==WireType.Varint){ Level = reader.ReadInt32(); }else{throw new ProtobufException.InvalidProtobufStream(2,\"Level\");};break;", code);
			// The repeated list is created on its first element, so an absent field stays null.
			Assert.Contains("case 3: if(wireType==WireType.LengthDelimited){  if(Items==null){Items=new List<Item>();}; Items.Add(reader.ReadMessage(new Item())); }", code);
			// Unknown field numbers are skipped rather than rejected.
			Assert.Contains("reader.Skip(fieldNumber, wireType);", code);
			// The size computation uses the same default test as writing, so a Level of 0 adds no
			// bytes.
			Assert.Contains("if( Level != default(int) ){ size += (ProtobufSizeCalculator.GetTagSize(2)+ProtobufSizeCalculator.GetInt32Size(Level)); }", code);
		}

		[Fact]
		public void ReservedAndNonPositiveFieldNumbersAreRejected() {
			// 0 is not a positive field number, and 19000 to 19999 is the range protobuf reserves
			// for itself.
			foreach (var number in new[] { 0, 19000, 19999 })
				Assert.Throws<ArgumentOutOfRangeException>(() => new ProtobufPrimitiveField("X", FieldType.Int32, number, FieldOptions.Optional));
			// 20000 is the first number past the reserved range and is accepted as given.
			Assert.Equal(20000, new ProtobufPrimitiveField("X", FieldType.Int32, 20000, FieldOptions.Optional).FieldNumber);
		}
	}
}
