/*
 * Converts UProgramPerformanceObject to and from MessagePack. The constructor resolves string, int
 * and uint serializers from the SerializationContext, and PackToCore shares them across calls.
 * Packing writes an eight-entry map keyed by member name in alphabetical order. Unpacking creates
 * a new object and reads either an array by position, using that same alphabetical order, or a map
 * by key, skipping any key it does not know.
 */
#pragma warning disable 1591

namespace MsgPack.Serialization.GeneratedSerializers
{
	[global::System.CodeDom.Compiler.GeneratedCode( "MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0" )]
	[global::System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject>
	{
		
		/// <summary>
		/// Writes every map key as well as the string member performance_limited_date.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Handles the Int32 members: attr_type, performance_id, performance_level, program_id and
		/// showing_flag.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
		
		/// <summary>
		/// Handles the UInt32 members need_satisfy_point and performed_satisfy_point.
		/// </summary>
		private global::MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
		
		/// <summary>
		/// Each field is resolved once here with a null PolymorphismSchema, meaning no polymorphic
		/// type information, and is then reused by every PackToCore call on this instance.
		/// </summary>
		public Comm_Core_Api_GenericObjects_User_UProgramPerformance_UProgramPerformanceObjectSerializer( global::MsgPack.Serialization.SerializationContext context ) : 
				base( context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<uint>(schema2);
		}
		
		/// <summary>
		/// Produces a map in which every member appears exactly once, each value packed by the
		/// serializer matching its declared type.
		/// </summary>
		protected override void PackToCore( global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject objectTree )
		{
			// Must match the eight key/value pairs below; a different count would leave a reader
			// expecting more or fewer entries than were written.
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "attr_type");
			this._serializer1.PackTo(packer, objectTree.attr_type);
			this._serializer0.PackTo(packer, "need_satisfy_point");
			this._serializer2.PackTo(packer, objectTree.need_satisfy_point);
			// "performance_limited_date" sorts before "performed_satisfy_point" because 'a'
			// precedes 'e', which is why the string member sits between the level and the second
			// satisfy point here and in the array reader.
			this._serializer0.PackTo(packer, "performance_id");
			this._serializer1.PackTo(packer, objectTree.performance_id);
			this._serializer0.PackTo(packer, "performance_level");
			this._serializer1.PackTo(packer, objectTree.performance_level);
			this._serializer0.PackTo(packer, "performance_limited_date");
			this._serializer0.PackTo(packer, objectTree.performance_limited_date);
			this._serializer0.PackTo(packer, "performed_satisfy_point");
			this._serializer2.PackTo(packer, objectTree.performed_satisfy_point);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "showing_flag");
			this._serializer1.PackTo(packer, objectTree.showing_flag);
		}
		
		/// <summary>
		/// Starts from a new object and overwrites only the members actually present with non-nil
		/// values, so absent or nil entries keep the object's constructed values.
		/// </summary>
		protected override global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject UnpackFromCore( global::MsgPack.Unpacker unpacker )
		{
			global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject result = default(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject);
			result = new global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject();
			if (unpacker.IsArrayHeader)
			{
				int index = default(int);
				index = 0;
				int itemsCount = default(int);
				// Gives the number of positional items available; positions past it are not read.
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
				nullable3 = default(global::System.Nullable<int>);
				// Every position is guarded the same way. For example, with an array of 5 items,
				// positions 0 to 4 fill attr_type through performance_limited_date, while
				// performed_satisfy_point, program_id and showing_flag remain as constructed.
				if (index < itemsCount)
				{
					nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 attr_type");
				}
				// Only a non-nil item is copied, so a nil in the array does not reset the member
				// to 0.
				if (nullable3 != null)
				{
					result.attr_type = nullable3.Value;
				}
				// Incremented unconditionally so that each following guard compares against its
				// own fixed position.
				index = (index + 1);
				global::System.Nullable<uint> nullable4 = default(global::System.Nullable<uint>);
				nullable4 = default(global::System.Nullable<uint>);
				if (index < itemsCount)
				{
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "UInt32 need_satisfy_point");
				}
				if (nullable4 != null)
				{
					result.need_satisfy_point = nullable4.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable5 = default(global::System.Nullable<int>);
				nullable5 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 performance_id");
				}
				if (nullable5 != null)
				{
					result.performance_id = nullable5.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable6 = default(global::System.Nullable<int>);
				nullable6 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 performance_level");
				}
				if (nullable6 != null)
				{
					result.performance_level = nullable6.Value;
				}
				index = (index + 1);
				string string7 = default(string);
				string7 = default(string);
				if (index < itemsCount)
				{
					string7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "System.String performance_limited_date");
				}
				if (string7 != null)
				{
					result.performance_limited_date = string7;
				}
				index = (index + 1);
				global::System.Nullable<uint> nullable8 = default(global::System.Nullable<uint>);
				nullable8 = default(global::System.Nullable<uint>);
				if (index < itemsCount)
				{
					// Position 5 holds performed_satisfy_point, read as a nullable UInt32 so that
					// nil can be told apart from zero.
					nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "UInt32 performed_satisfy_point");
				}
				if (nullable8 != null)
				{
					result.performed_satisfy_point = nullable8.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
				nullable9 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 program_id");
				}
				if (nullable9 != null)
				{
					result.program_id = nullable9.Value;
				}
				index = (index + 1);
				global::System.Nullable<int> nullable10 = default(global::System.Nullable<int>);
				nullable10 = default(global::System.Nullable<int>);
				if (index < itemsCount)
				{
					nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 showing_flag");
				}
				if (nullable10 != null)
				{
					result.showing_flag = nullable10.Value;
				}
				index = (index + 1);
			}
			else
			{
				// In the map layout, the entry count drives the loop, and each entry contributes
				// one key and one value in any order.
				int itemsCount11 = default(int);
				itemsCount11 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < itemsCount11); i++)
				{
					string memberName = default(string);
					global::System.Nullable<int> nullable12 = default(global::System.Nullable<int>);
					string string13 = default(string);
					// A member name is read first; a nil name is rejected with an exception
					// because its value cannot be attributed to any member.
					string13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "MemberName");
					if (string13 != null)
					{
						memberName = string13;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Names are compared with ordinal, case-sensitive equality; when a name
					// appears twice, the later non-nil value overwrites the earlier one.
					if ((memberName == "showing_flag"))
					{
						nullable12 = default(global::System.Nullable<int>);
						nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 showing_flag");
						if (nullable12 != null)
						{
							result.showing_flag = nullable12.Value;
						}
					}
					else
					{
						if ((memberName == "program_id"))
						{
							nullable12 = default(global::System.Nullable<int>);
							nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 program_id");
							if (nullable12 != null)
							{
								result.program_id = nullable12.Value;
							}
						}
						else
						{
							if ((memberName == "performed_satisfy_point"))
							{
								// Uses a Nullable<uint> local of its own, since nullable12 is
								// typed for Int32 values.
								global::System.Nullable<uint> nullable14 = default(global::System.Nullable<uint>);
								nullable14 = default(global::System.Nullable<uint>);
								nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "UInt32 performed_satisfy_point");
								if (nullable14 != null)
								{
									result.performed_satisfy_point = nullable14.Value;
								}
							}
							else
							{
								if ((memberName == "performance_limited_date"))
								{
									string string15 = default(string);
									string15 = default(string);
									string15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "System.String performance_limited_date");
									if (string15 != null)
									{
										result.performance_limited_date = string15;
									}
								}
								else
								{
									if ((memberName == "performance_level"))
									{
										nullable12 = default(global::System.Nullable<int>);
										nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 performance_level");
										if (nullable12 != null)
										{
											result.performance_level = nullable12.Value;
										}
									}
									else
									{
										if ((memberName == "performance_id"))
										{
											nullable12 = default(global::System.Nullable<int>);
											nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 performance_id");
											if (nullable12 != null)
											{
												result.performance_id = nullable12.Value;
											}
										}
										else
										{
											if ((memberName == "need_satisfy_point"))
											{
												global::System.Nullable<uint> nullable16 = default(global::System.Nullable<uint>);
												nullable16 = default(global::System.Nullable<uint>);
												nullable16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "UInt32 need_satisfy_point");
												if (nullable16 != null)
												{
													result.need_satisfy_point = nullable16.Value;
												}
											}
											else
											{
												if ((memberName == "attr_type"))
												{
													nullable12 = default(global::System.Nullable<int>);
													nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject), "Int32 attr_type");
													if (nullable12 != null)
													{
														result.attr_type = nullable12.Value;
													}
												}
												else
												{
													// The value of an unknown key is consumed without
													// being stored; otherwise it would be read as the
													// next member name.
													unpacker.Skip();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition is true and whenFalse otherwise; both arguments are
		/// evaluated before the call, unlike the ?: operator.
		/// </summary>
		private static T __Conditional<T>( bool condition, T whenTrue, T whenFalse )
		{
			if (condition)
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
}
#pragma warning restore 1591
