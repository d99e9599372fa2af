/*
 * Decodes a role's battle data message, and both encodes and decodes two single-field messages,
 * for protobuf-net inside a partial TypeModel subclass. Each reader takes an instance to fill, or
 * null. It pulls field headers until the ProtoReader returns 0, creates and registers the instance
 * when first needed, and routes each known field number to one member. Any other number goes to
 * the instance's extension data. Each writer insists on the exact runtime type, writes field 1 as
 * a varint and then replays that extension data. No static state is kept; all position and
 * reference tracking lives in the reader or writer passed in.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
	
public sealed partial class PBMessageSerializer : TypeModel {
	
	/// <summary>
	/// Reads one GM_BattleRoleInfo from a protobuf stream, field by field, until ReadFieldHeader
	/// returns 0 (end of message or group). Field numbers map to members as follows: 1 roleId, 2
	/// typeID, 3 name, 4 professionID, 5 level, 6 maxHp, 7 hp, 8 maxMp, 9 mp, 10 upgradeExp, 11
	/// exp, 16 riderId, 42 fbTypeID, 43 camps, 44 type, 45 iszero, 100–151 the attribute, attack,
	/// defence, speed, recovery, reinforce and resistance stats in that order. Each field number is
	/// tested in a chain, so a new field needs its own branch placed before the final unknown-field
	/// fallback. When a field repeats, the last value read wins because each branch simply
	/// overwrites.
	/// </summary>
	private static object ReadGM_BattleRoleInfo(object value,  ProtoBuf.ProtoReader source)
	{
		// Holds the current field number; ProtoReader returns 0 at the end, so the loop exits
		// without treating 0 as a field.
		int num;
		// One iteration handles exactly one field. The header just read selects a branch, and that
		// branch's Read call consumes the value bytes, which leaves the reader at the next header.
		// For a stream holding field 1 then field 5, the loop runs twice, and the third
		// ReadFieldHeader returns 0.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Dispatch is a linear chain of 68 inequality tests. Field 1 matches on the first
			// test, field 100 on the seventeenth and field 151 on the last, while any unknown
			// number fails all 68 before reaching the fallback. Because the numbers are distinct,
			// the order of the tests changes only speed, never which member is set.
			if (num != 1)
			{
				// Field 2 is the only member decoded with ReadInt64, so typeID can hold values
				// beyond the 32-bit range that every other numeric field here is limited to.
				if (num != 2)
				{
					if (num != 3)
					{
						// Fields 4 through 11 and field 16 use ReadUInt32, so their members are
						// unsigned. Field 1 and fields 42 to 151, except 45, use ReadInt32 and can
						// be negative.
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														// Field numbers 12 to 15 have no test in this chain,
														// so they fall through to the extension-data
														// fallback along with every other unlisted number.
														if (num != 16)
														{
															// Numbers 17 to 41 are skipped the same way, so the
															// next known field after 16 is 42.
															if (num != 42)
															{
																if (num != 43)
																{
																	if (num != 44)
																	{
																		// Field 45 is the last tested number below 100, so
																		// 46 to 99 all go to the fallback.
																		if (num != 45)
																		{
																			// From field 100 onward every member is a signed
																			// 32-bit value read with ReadInt32, and every tag
																			// takes two bytes: as a varint, field 100 has tag
																			// 800 and field 151 has tag 1208.
																			if (num != 100)
																			{
																				if (num != 101)
																				{
																					if (num != 102)
																					{
																						if (num != 103)
																						{
																							if (num != 104)
																							{
																								if (num != 105)
																								{
																									if (num != 106)
																									{
																										if (num != 107)
																										{
																											if (num != 108)
																											{
																												if (num != 109)
																												{
																													if (num != 110)
																													{
																														if (num != 111)
																														{
																															if (num != 112)
																															{
																																if (num != 113)
																																{
																																	if (num != 114)
																																	{
																																		if (num != 115)
																																		{
																																			if (num != 116)
																																			{
																																				if (num != 117)
																																				{
																																					if (num != 118)
																																					{
																																						if (num != 119)
																																						{
																																							if (num != 120)
																																							{
																																								if (num != 121)
																																								{
																																									if (num != 122)
																																									{
																																										if (num != 123)
																																										{
																																											if (num != 124)
																																											{
																																												if (num != 125)
																																												{
																																													if (num != 126)
																																													{
																																														if (num != 127)
																																														{
																																															if (num != 128)
																																															{
																																																if (num != 129)
																																																{
																																																	if (num != 130)
																																																	{
																																																		if (num != 131)
																																																		{
																																																			if (num != 132)
																																																			{
																																																				if (num != 133)
																																																				{
																																																					if (num != 134)
																																																					{
																																																						if (num != 135)
																																																						{
																																																							if (num != 136)
																																																							{
																																																								if (num != 137)
																																																								{
																																																									if (num != 138)
																																																									{
																																																										if (num != 139)
																																																										{
																																																											if (num != 140)
																																																											{
																																																												if (num != 141)
																																																												{
																																																													if (num != 142)
																																																													{
																																																														if (num != 143)
																																																														{
																																																															if (num != 144)
																																																															{
																																																																if (num != 145)
																																																																{
																																																																	if (num != 146)
																																																																	{
																																																																		if (num != 147)
																																																																		{
																																																																			if (num != 148)
																																																																			{
																																																																				if (num != 149)
																																																																				{
																																																																					if (num != 150)
																																																																					{
																																																																						if (num != 151)
																																																																						{
																																																																							// Any field number not matched above (including
																																																																							// 12–15, 17–41, 46–99 and anything past 151) lands
																																																																							// here and is kept as extension data on the message
																																																																							// instead of being dropped, so writing it back out
																																																																							// can reproduce it. The object must exist first,
																																																																							// hence the same lazy creation as in every branch.
																																																																							bool flag = value == null;
																																																																							// The fallback also creates the instance, so a
																																																																							// message made only of unknown fields still returns
																																																																							// a GM_BattleRoleInfo whose known members keep their
																																																																							// defaults and whose extension data holds those
																																																																							// fields.
																																																																							if (flag)
																																																																							{
																																																																								// Every branch creates the object lazily only when
																																																																								// the caller passed null, then calls NoteObject so
																																																																								// protobuf-net can track it for reference handling;
																																																																								// creating it without NoteObject would break that
																																																																								// tracking for this instance.
																																																																								value = new PBMessage.GM_BattleRoleInfo();
																																																																								ProtoReader.NoteObject(value, source);
																																																																							}
																																																																							// The cast to IExtensible requires GM_BattleRoleInfo
																																																																							// to implement it; if it did not, this line would
																																																																							// throw InvalidCastException on the first unknown
																																																																							// field.
																																																																							source.AppendExtensionData((IExtensible)((PBMessage.GM_BattleRoleInfo)value));
																																																																						}
																																																																						else
																																																																						{
																																																																							// Field 151 is the last number tested, so it costs
																																																																							// 68 comparisons before ignoremagattack is set. Its
																																																																							// varint tag is 151 × 8 = 1208, which takes two
																																																																							// bytes on the wire.
																																																																							bool flag = value == null;
																																																																							if (flag)
																																																																							{
																																																																								value = new PBMessage.GM_BattleRoleInfo();
																																																																								ProtoReader.NoteObject(value, source);
																																																																							}
																																																																							((PBMessage.GM_BattleRoleInfo)value).ignoremagattack = source.ReadInt32();
																																																																						}
																																																																					}
																																																																					else
																																																																					{
																																																																						// Field 150 sets ignorephyattack. ReadInt32 yields a
																																																																						// value from -2147483648 to 2147483647, so this
																																																																						// member never receives anything wider than int.
																																																																						bool flag = value == null;
																																																																						if (flag)
																																																																						{
																																																																							value = new PBMessage.GM_BattleRoleInfo();
																																																																							ProtoReader.NoteObject(value, source);
																																																																						}
																																																																						((PBMessage.GM_BattleRoleInfo)value).ignorephyattack = source.ReadInt32();
																																																																					}
																																																																				}
																																																																				else
																																																																				{
																																																																					// Field 149 sets dreadresistance. Assignments go
																																																																					// straight onto the instance, so if a later Read
																																																																					// call throws, members already assigned in this loop
																																																																					// stay changed on a caller-supplied object.
																																																																					bool flag = value == null;
																																																																					if (flag)
																																																																					{
																																																																						value = new PBMessage.GM_BattleRoleInfo();
																																																																						ProtoReader.NoteObject(value, source);
																																																																					}
																																																																					((PBMessage.GM_BattleRoleInfo)value).dreadresistance = source.ReadInt32();
																																																																				}
																																																																			}
																																																																			else
																																																																			{
																																																																				// Field 148 sets silentresistance. The cast assumes
																																																																				// any non-null value passed in is a
																																																																				// GM_BattleRoleInfo; an object of another type makes
																																																																				// this cast throw InvalidCastException.
																																																																				bool flag = value == null;
																																																																				if (flag)
																																																																				{
																																																																					value = new PBMessage.GM_BattleRoleInfo();
																																																																					ProtoReader.NoteObject(value, source);
																																																																				}
																																																																				((PBMessage.GM_BattleRoleInfo)value).silentresistance = source.ReadInt32();
																																																																			}
																																																																		}
																																																																		else
																																																																		{
																																																																			// Field 147 sets sunderresistance and is matched on
																																																																			// the 64th comparison.
																																																																			bool flag = value == null;
																																																																			if (flag)
																																																																			{
																																																																				value = new PBMessage.GM_BattleRoleInfo();
																																																																				ProtoReader.NoteObject(value, source);
																																																																			}
																																																																			((PBMessage.GM_BattleRoleInfo)value).sunderresistance = source.ReadInt32();
																																																																		}
																																																																	}
																																																																	else
																																																																	{
																																																																		// Field 146 sets disarmresistance. Fields 133 to 149
																																																																		// all set members whose names end in resistance,
																																																																		// while 150 and 151 set the two ignore members.
																																																																		bool flag = value == null;
																																																																		if (flag)
																																																																		{
																																																																			value = new PBMessage.GM_BattleRoleInfo();
																																																																			ProtoReader.NoteObject(value, source);
																																																																		}
																																																																		((PBMessage.GM_BattleRoleInfo)value).disarmresistance = source.ReadInt32();
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	bool flag = value == null;
																																																																	if (flag)
																																																																	{
																																																																		value = new PBMessage.GM_BattleRoleInfo();
																																																																		ProtoReader.NoteObject(value, source);
																																																																	}
																																																																	((PBMessage.GM_BattleRoleInfo)value).curseresistance = source.ReadInt32();
																																																																}
																																																															}
																																																															else
																																																															{
																																																																// Field 144 sets chaosresistance, reached on the
																																																																// 61st comparison.
																																																																bool flag = value == null;
																																																																if (flag)
																																																																{
																																																																	value = new PBMessage.GM_BattleRoleInfo();
																																																																	ProtoReader.NoteObject(value, source);
																																																																}
																																																																((PBMessage.GM_BattleRoleInfo)value).chaosresistance = source.ReadInt32();
																																																															}
																																																														}
																																																														else
																																																														{
																																																															// Field 143 sets slowresistance. Its varint tag is
																																																															// 1144, which encodes as the two bytes 0xF8 0x08.
																																																															bool flag = value == null;
																																																															if (flag)
																																																															{
																																																																value = new PBMessage.GM_BattleRoleInfo();
																																																																ProtoReader.NoteObject(value, source);
																																																															}
																																																															((PBMessage.GM_BattleRoleInfo)value).slowresistance = source.ReadInt32();
																																																														}
																																																													}
																																																													else
																																																													{
																																																														// Field 142 sets sensresistance. Like every member
																																																														// from 100 up, a field missing from the stream
																																																														// leaves the member unchanged rather than zeroing
																																																														// it.
																																																														bool flag = value == null;
																																																														if (flag)
																																																														{
																																																															value = new PBMessage.GM_BattleRoleInfo();
																																																															ProtoReader.NoteObject(value, source);
																																																														}
																																																														((PBMessage.GM_BattleRoleInfo)value).sensresistance = source.ReadInt32();
																																																													}
																																																												}
																																																												else
																																																												{
																																																													bool flag = value == null;
																																																													if (flag)
																																																													{
																																																														value = new PBMessage.GM_BattleRoleInfo();
																																																														ProtoReader.NoteObject(value, source);
																																																													}
																																																													((PBMessage.GM_BattleRoleInfo)value).petriresistance = source.ReadInt32();
																																																												}
																																																											}
																																																											else
																																																											{
																																																												// Field 140 sets sleepresistance, reached on the
																																																												// 57th comparison.
																																																												bool flag = value == null;
																																																												if (flag)
																																																												{
																																																													value = new PBMessage.GM_BattleRoleInfo();
																																																													ProtoReader.NoteObject(value, source);
																																																												}
																																																												((PBMessage.GM_BattleRoleInfo)value).sleepresistance = source.ReadInt32();
																																																											}
																																																										}
																																																										else
																																																										{
																																																											bool flag = value == null;
																																																											if (flag)
																																																											{
																																																												value = new PBMessage.GM_BattleRoleInfo();
																																																												ProtoReader.NoteObject(value, source);
																																																											}
																																																											((PBMessage.GM_BattleRoleInfo)value).tieresistance = source.ReadInt32();
																																																										}
																																																									}
																																																									else
																																																									{
																																																										bool flag = value == null;
																																																										if (flag)
																																																										{
																																																											value = new PBMessage.GM_BattleRoleInfo();
																																																											ProtoReader.NoteObject(value, source);
																																																										}
																																																										((PBMessage.GM_BattleRoleInfo)value).vertigoresistance = source.ReadInt32();
																																																									}
																																																								}
																																																								else
																																																								{
																																																									// Field 137 sets frozenresistance. Fields 133 to 149
																																																									// are each read on their own, and no member here
																																																									// depends on another.
																																																									bool flag = value == null;
																																																									if (flag)
																																																									{
																																																										value = new PBMessage.GM_BattleRoleInfo();
																																																										ProtoReader.NoteObject(value, source);
																																																									}
																																																									((PBMessage.GM_BattleRoleInfo)value).frozenresistance = source.ReadInt32();
																																																								}
																																																							}
																																																							else
																																																							{
																																																								bool flag = value == null;
																																																								if (flag)
																																																								{
																																																									value = new PBMessage.GM_BattleRoleInfo();
																																																									ProtoReader.NoteObject(value, source);
																																																								}
																																																								((PBMessage.GM_BattleRoleInfo)value).scorchresistance = source.ReadInt32();
																																																							}
																																																						}
																																																						else
																																																						{
																																																							bool flag = value == null;
																																																							if (flag)
																																																							{
																																																								value = new PBMessage.GM_BattleRoleInfo();
																																																								ProtoReader.NoteObject(value, source);
																																																							}
																																																							((PBMessage.GM_BattleRoleInfo)value).elecresistance = source.ReadInt32();
																																																						}
																																																					}
																																																					else
																																																					{
																																																						bool flag = value == null;
																																																						if (flag)
																																																						{
																																																							value = new PBMessage.GM_BattleRoleInfo();
																																																							ProtoReader.NoteObject(value, source);
																																																						}
																																																						((PBMessage.GM_BattleRoleInfo)value).intoxresistance = source.ReadInt32();
																																																					}
																																																				}
																																																				else
																																																				{
																																																					// Field 133 sets bleedresistance, the first of the
																																																					// consecutive resistance members that run up to
																																																					// field 149.
																																																					bool flag = value == null;
																																																					if (flag)
																																																					{
																																																						value = new PBMessage.GM_BattleRoleInfo();
																																																						ProtoReader.NoteObject(value, source);
																																																					}
																																																					((PBMessage.GM_BattleRoleInfo)value).bleedresistance = source.ReadInt32();
																																																				}
																																																			}
																																																			else
																																																			{
																																																				// Field 132 sets superrigidity, a member separate
																																																				// from rigidity at field 122. The two are read
																																																				// independently and the reader relates them in no
																																																				// way.
																																																				bool flag = value == null;
																																																				if (flag)
																																																				{
																																																					value = new PBMessage.GM_BattleRoleInfo();
																																																					ProtoReader.NoteObject(value, source);
																																																				}
																																																				((PBMessage.GM_BattleRoleInfo)value).superrigidity = source.ReadInt32();
																																																			}
																																																		}
																																																		else
																																																		{
																																																			// Field 131 sets carryweight. The value is stored as
																																																			// sent, negative values included, since nothing here
																																																			// checks ranges.
																																																			bool flag = value == null;
																																																			if (flag)
																																																			{
																																																				value = new PBMessage.GM_BattleRoleInfo();
																																																				ProtoReader.NoteObject(value, source);
																																																			}
																																																			((PBMessage.GM_BattleRoleInfo)value).carryweight = source.ReadInt32();
																																																		}
																																																	}
																																																	else
																																																	{
																																																		// Fields 123 to 130 alternate reinforce and
																																																		// resistance: ice at 123 and 124, fire at 125 and
																																																		// 126, light at 127 and 128, dark at 129 and 130.
																																																		// This branch, field 130, sets darkresistance.
																																																		bool flag = value == null;
																																																		if (flag)
																																																		{
																																																			value = new PBMessage.GM_BattleRoleInfo();
																																																			ProtoReader.NoteObject(value, source);
																																																		}
																																																		((PBMessage.GM_BattleRoleInfo)value).darkresistance = source.ReadInt32();
																																																	}
																																																}
																																																else
																																																{
																																																	// Field 129 sets darkreinforce, the reinforce half
																																																	// of the dark pair.
																																																	bool flag = value == null;
																																																	if (flag)
																																																	{
																																																		value = new PBMessage.GM_BattleRoleInfo();
																																																		ProtoReader.NoteObject(value, source);
																																																	}
																																																	((PBMessage.GM_BattleRoleInfo)value).darkreinforce = source.ReadInt32();
																																																}
																																															}
																																															else
																																															{
																																																bool flag = value == null;
																																																if (flag)
																																																{
																																																	value = new PBMessage.GM_BattleRoleInfo();
																																																	ProtoReader.NoteObject(value, source);
																																																}
																																																((PBMessage.GM_BattleRoleInfo)value).lightresistance = source.ReadInt32();
																																															}
																																														}
																																														else
																																														{
																																															// Field 127 sets lightreinforce. Its resistance
																																															// counterpart is field 128, handled just above.
																																															bool flag = value == null;
																																															if (flag)
																																															{
																																																value = new PBMessage.GM_BattleRoleInfo();
																																																ProtoReader.NoteObject(value, source);
																																															}
																																															((PBMessage.GM_BattleRoleInfo)value).lightreinforce = source.ReadInt32();
																																														}
																																													}
																																													else
																																													{
																																														bool flag = value == null;
																																														if (flag)
																																														{
																																															value = new PBMessage.GM_BattleRoleInfo();
																																															ProtoReader.NoteObject(value, source);
																																														}
																																														((PBMessage.GM_BattleRoleInfo)value).fireresistance = source.ReadInt32();
																																													}
																																												}
																																												else
																																												{
																																													// Field 125 sets firereinforce. Its resistance
																																													// counterpart is field 126.
																																													bool flag = value == null;
																																													if (flag)
																																													{
																																														value = new PBMessage.GM_BattleRoleInfo();
																																														ProtoReader.NoteObject(value, source);
																																													}
																																													((PBMessage.GM_BattleRoleInfo)value).firereinforce = source.ReadInt32();
																																												}
																																											}
																																											else
																																											{
																																												bool flag = value == null;
																																												if (flag)
																																												{
																																													value = new PBMessage.GM_BattleRoleInfo();
																																													ProtoReader.NoteObject(value, source);
																																												}
																																												((PBMessage.GM_BattleRoleInfo)value).iceresistance = source.ReadInt32();
																																											}
																																										}
																																										else
																																										{
																																											// Field 123 sets icereinforce, the first of the four
																																											// reinforce and resistance pairs.
																																											bool flag = value == null;
																																											if (flag)
																																											{
																																												value = new PBMessage.GM_BattleRoleInfo();
																																												ProtoReader.NoteObject(value, source);
																																											}
																																											((PBMessage.GM_BattleRoleInfo)value).icereinforce = source.ReadInt32();
																																										}
																																									}
																																									else
																																									{
																																										// Field 122 sets rigidity, which is read
																																										// independently of superrigidity at field 132.
																																										bool flag = value == null;
																																										if (flag)
																																										{
																																											value = new PBMessage.GM_BattleRoleInfo();
																																											ProtoReader.NoteObject(value, source);
																																										}
																																										((PBMessage.GM_BattleRoleInfo)value).rigidity = source.ReadInt32();
																																									}
																																								}
																																								else
																																								{
																																									// Field 121 sets spasticity, matched on the 38th
																																									// comparison.
																																									bool flag = value == null;
																																									if (flag)
																																									{
																																										value = new PBMessage.GM_BattleRoleInfo();
																																										ProtoReader.NoteObject(value, source);
																																									}
																																									((PBMessage.GM_BattleRoleInfo)value).spasticity = source.ReadInt32();
																																								}
																																							}
																																							else
																																							{
																																								// Fields 119 and 120 set hprecover and mprecover.
																																								// This branch handles 120.
																																								bool flag = value == null;
																																								if (flag)
																																								{
																																									value = new PBMessage.GM_BattleRoleInfo();
																																									ProtoReader.NoteObject(value, source);
																																								}
																																								((PBMessage.GM_BattleRoleInfo)value).mprecover = source.ReadInt32();
																																							}
																																						}
																																						else
																																						{
																																							bool flag = value == null;
																																							if (flag)
																																							{
																																								value = new PBMessage.GM_BattleRoleInfo();
																																								ProtoReader.NoteObject(value, source);
																																							}
																																							((PBMessage.GM_BattleRoleInfo)value).hprecover = source.ReadInt32();
																																						}
																																					}
																																					else
																																					{
																																						// Field 118 sets magresistance, separate from the
																																						// elemental resistance members from 124 onward.
																																						bool flag = value == null;
																																						if (flag)
																																						{
																																							value = new PBMessage.GM_BattleRoleInfo();
																																							ProtoReader.NoteObject(value, source);
																																						}
																																						((PBMessage.GM_BattleRoleInfo)value).magresistance = source.ReadInt32();
																																					}
																																				}
																																				else
																																				{
																																					// Fields 116 and 117 set copymovespeed and
																																					// townmovespeed as two unrelated integers. This
																																					// branch handles 117.
																																					bool flag = value == null;
																																					if (flag)
																																					{
																																						value = new PBMessage.GM_BattleRoleInfo();
																																						ProtoReader.NoteObject(value, source);
																																					}
																																					((PBMessage.GM_BattleRoleInfo)value).townmovespeed = source.ReadInt32();
																																				}
																																			}
																																			else
																																			{
																																				bool flag = value == null;
																																				if (flag)
																																				{
																																					value = new PBMessage.GM_BattleRoleInfo();
																																					ProtoReader.NoteObject(value, source);
																																				}
																																				((PBMessage.GM_BattleRoleInfo)value).copymovespeed = source.ReadInt32();
																																			}
																																		}
																																		else
																																		{
																																			// Field 115 sets castspeed, the companion of
																																			// attspeed at field 114.
																																			bool flag = value == null;
																																			if (flag)
																																			{
																																				value = new PBMessage.GM_BattleRoleInfo();
																																				ProtoReader.NoteObject(value, source);
																																			}
																																			((PBMessage.GM_BattleRoleInfo)value).castspeed = source.ReadInt32();
																																		}
																																	}
																																	else
																																	{
																																		bool flag = value == null;
																																		if (flag)
																																		{
																																			value = new PBMessage.GM_BattleRoleInfo();
																																			ProtoReader.NoteObject(value, source);
																																		}
																																		((PBMessage.GM_BattleRoleInfo)value).attspeed = source.ReadInt32();
																																	}
																																}
																																else
																																{
																																	// Fields 111 to 113 set hit, dodge and blocking in
																																	// that order. This branch handles 113.
																																	bool flag = value == null;
																																	if (flag)
																																	{
																																		value = new PBMessage.GM_BattleRoleInfo();
																																		ProtoReader.NoteObject(value, source);
																																	}
																																	((PBMessage.GM_BattleRoleInfo)value).blocking = source.ReadInt32();
																																}
																															}
																															else
																															{
																																bool flag = value == null;
																																if (flag)
																																{
																																	value = new PBMessage.GM_BattleRoleInfo();
																																	ProtoReader.NoteObject(value, source);
																																}
																																((PBMessage.GM_BattleRoleInfo)value).dodge = source.ReadInt32();
																															}
																														}
																														else
																														{
																															bool flag = value == null;
																															if (flag)
																															{
																																value = new PBMessage.GM_BattleRoleInfo();
																																ProtoReader.NoteObject(value, source);
																															}
																															((PBMessage.GM_BattleRoleInfo)value).hit = source.ReadInt32();
																														}
																													}
																													else
																													{
																														// Fields 109 and 110 set phycritical and
																														// magcritical. This branch handles 110.
																														bool flag = value == null;
																														if (flag)
																														{
																															value = new PBMessage.GM_BattleRoleInfo();
																															ProtoReader.NoteObject(value, source);
																														}
																														((PBMessage.GM_BattleRoleInfo)value).magcritical = source.ReadInt32();
																													}
																												}
																												else
																												{
																													bool flag = value == null;
																													if (flag)
																													{
																														value = new PBMessage.GM_BattleRoleInfo();
																														ProtoReader.NoteObject(value, source);
																													}
																													((PBMessage.GM_BattleRoleInfo)value).phycritical = source.ReadInt32();
																												}
																											}
																											else
																											{
																												// Fields 107 and 108 set phydefense and magdefense.
																												// This branch handles 108.
																												bool flag = value == null;
																												if (flag)
																												{
																													value = new PBMessage.GM_BattleRoleInfo();
																													ProtoReader.NoteObject(value, source);
																												}
																												((PBMessage.GM_BattleRoleInfo)value).magdefense = source.ReadInt32();
																											}
																										}
																										else
																										{
																											bool flag = value == null;
																											if (flag)
																											{
																												value = new PBMessage.GM_BattleRoleInfo();
																												ProtoReader.NoteObject(value, source);
																											}
																											((PBMessage.GM_BattleRoleInfo)value).phydefense = source.ReadInt32();
																										}
																									}
																									else
																									{
																										// Fields 104 to 106 set phyattack, magattack and
																										// indattack. This branch handles 106.
																										bool flag = value == null;
																										if (flag)
																										{
																											value = new PBMessage.GM_BattleRoleInfo();
																											ProtoReader.NoteObject(value, source);
																										}
																										((PBMessage.GM_BattleRoleInfo)value).indattack = source.ReadInt32();
																									}
																								}
																								else
																								{
																									bool flag = value == null;
																									if (flag)
																									{
																										value = new PBMessage.GM_BattleRoleInfo();
																										ProtoReader.NoteObject(value, source);
																									}
																									((PBMessage.GM_BattleRoleInfo)value).magattack = source.ReadInt32();
																								}
																							}
																							else
																							{
																								bool flag = value == null;
																								if (flag)
																								{
																									value = new PBMessage.GM_BattleRoleInfo();
																									ProtoReader.NoteObject(value, source);
																								}
																								((PBMessage.GM_BattleRoleInfo)value).phyattack = source.ReadInt32();
																							}
																						}
																						else
																						{
																							// Fields 100 to 103 set strength, intellect, stamina
																							// and spirit. This branch handles 103.
																							bool flag = value == null;
																							if (flag)
																							{
																								value = new PBMessage.GM_BattleRoleInfo();
																								ProtoReader.NoteObject(value, source);
																							}
																							((PBMessage.GM_BattleRoleInfo)value).spirit = source.ReadInt32();
																						}
																					}
																					else
																					{
																						bool flag = value == null;
																						if (flag)
																						{
																							value = new PBMessage.GM_BattleRoleInfo();
																							ProtoReader.NoteObject(value, source);
																						}
																						((PBMessage.GM_BattleRoleInfo)value).stamina = source.ReadInt32();
																					}
																				}
																				else
																				{
																					bool flag = value == null;
																					if (flag)
																					{
																						value = new PBMessage.GM_BattleRoleInfo();
																						ProtoReader.NoteObject(value, source);
																					}
																					((PBMessage.GM_BattleRoleInfo)value).intellect = source.ReadInt32();
																				}
																			}
																			else
																			{
																				// Field 100 sets strength and is matched on the 17th
																				// test, after all 16 known numbers below 100.
																				bool flag = value == null;
																				if (flag)
																				{
																					value = new PBMessage.GM_BattleRoleInfo();
																					ProtoReader.NoteObject(value, source);
																				}
																				((PBMessage.GM_BattleRoleInfo)value).strength = source.ReadInt32();
																			}
																		}
																		else
																		{
																			// Field 45 sets iszero from a varint, where 0 means
																			// false and 1 means true. Its tag is 360, so even
																			// this one-byte value needs two tag bytes in front
																			// of it.
																			bool flag = value == null;
																			if (flag)
																			{
																				value = new PBMessage.GM_BattleRoleInfo();
																				ProtoReader.NoteObject(value, source);
																			}
																			((PBMessage.GM_BattleRoleInfo)value).iszero = source.ReadBoolean();
																		}
																	}
																	else
																	{
																		// Field 44 sets the member named type, which this
																		// reader treats as a plain signed integer with no
																		// check against any set of values.
																		bool flag = value == null;
																		if (flag)
																		{
																			value = new PBMessage.GM_BattleRoleInfo();
																			ProtoReader.NoteObject(value, source);
																		}
																		((PBMessage.GM_BattleRoleInfo)value).type = source.ReadInt32();
																	}
																}
																else
																{
																	bool flag = value == null;
																	if (flag)
																	{
																		value = new PBMessage.GM_BattleRoleInfo();
																		ProtoReader.NoteObject(value, source);
																	}
																	((PBMessage.GM_BattleRoleInfo)value).camps = source.ReadInt32();
																}
															}
															else
															{
																// Field 42 sets fbTypeID with ReadInt32, unlike
																// typeID at field 2, which is read as 64-bit, so
																// fbTypeID holds only 32-bit values.
																bool flag = value == null;
																if (flag)
																{
																	value = new PBMessage.GM_BattleRoleInfo();
																	ProtoReader.NoteObject(value, source);
																}
																((PBMessage.GM_BattleRoleInfo)value).fbTypeID = source.ReadInt32();
															}
														}
														else
														{
															// Field 16 sets riderId as unsigned. It is the only
															// known field between 12 and 41, and its tag of 128
															// is the smallest tag that needs two bytes.
															bool flag = value == null;
															if (flag)
															{
																value = new PBMessage.GM_BattleRoleInfo();
																ProtoReader.NoteObject(value, source);
															}
															((PBMessage.GM_BattleRoleInfo)value).riderId = source.ReadUInt32();
														}
													}
													else
													{
														bool flag = value == null;
														if (flag)
														{
															value = new PBMessage.GM_BattleRoleInfo();
															ProtoReader.NoteObject(value, source);
														}
														((PBMessage.GM_BattleRoleInfo)value).exp = source.ReadUInt32();
													}
												}
												else
												{
													// Field 10 sets upgradeExp and field 11 sets exp.
													// The reader stores both as sent and never compares
													// them, so an exp above upgradeExp is kept.
													bool flag = value == null;
													if (flag)
													{
														value = new PBMessage.GM_BattleRoleInfo();
														ProtoReader.NoteObject(value, source);
													}
													((PBMessage.GM_BattleRoleInfo)value).upgradeExp = source.ReadUInt32();
												}
											}
											else
											{
												bool flag = value == null;
												if (flag)
												{
													value = new PBMessage.GM_BattleRoleInfo();
													ProtoReader.NoteObject(value, source);
												}
												((PBMessage.GM_BattleRoleInfo)value).mp = source.ReadUInt32();
											}
										}
										else
										{
											// Field 8 sets maxMp and field 9 sets mp, with no
											// check that mp stays within maxMp.
											bool flag = value == null;
											if (flag)
											{
												value = new PBMessage.GM_BattleRoleInfo();
												ProtoReader.NoteObject(value, source);
											}
											((PBMessage.GM_BattleRoleInfo)value).maxMp = source.ReadUInt32();
										}
									}
									else
									{
										// Field 7 sets hp independently of maxHp at field 6. A
										// stream with hp 120 and maxHp 100 yields exactly those
										// values, since nothing here clamps one to the other.
										bool flag = value == null;
										if (flag)
										{
											value = new PBMessage.GM_BattleRoleInfo();
											ProtoReader.NoteObject(value, source);
										}
										((PBMessage.GM_BattleRoleInfo)value).hp = source.ReadUInt32();
									}
								}
								else
								{
									bool flag = value == null;
									if (flag)
									{
										value = new PBMessage.GM_BattleRoleInfo();
										ProtoReader.NoteObject(value, source);
									}
									((PBMessage.GM_BattleRoleInfo)value).maxHp = source.ReadUInt32();
								}
							}
							else
							{
								// Field 5 sets level as an unsigned 32-bit value, so the member
								// cannot hold a negative level.
								bool flag = value == null;
								if (flag)
								{
									value = new PBMessage.GM_BattleRoleInfo();
									ProtoReader.NoteObject(value, source);
								}
								((PBMessage.GM_BattleRoleInfo)value).level = source.ReadUInt32();
							}
						}
						else
						{
							// Field 4 sets professionID, the first of the unsigned members that
							// run through field 11.
							bool flag = value == null;
							if (flag)
							{
								value = new PBMessage.GM_BattleRoleInfo();
								ProtoReader.NoteObject(value, source);
							}
							((PBMessage.GM_BattleRoleInfo)value).professionID = source.ReadUInt32();
						}
					}
					else
					{
						// Field 3 is the only length-delimited field here, and ReadString decodes
						// its bytes as UTF-8. A name of 4 ASCII characters therefore occupies a
						// tag byte of 0x1A, a length byte of 4 and 4 data bytes.
						bool flag = value == null;
						if (flag)
						{
							value = new PBMessage.GM_BattleRoleInfo();
							ProtoReader.NoteObject(value, source);
						}
						// A null string from the reader leaves name untouched rather than
						// overwriting it with null, so a reused object keeps its previous name in
						// that case.
						string name = source.ReadString();
						if (name != null)
						{
							((PBMessage.GM_BattleRoleInfo)value).name = name;
						}
					}
				}
				else
				{
					// Field 2 sets typeID. Its varint tag is the single byte 0x10, and the value
					// that follows may take up to 10 bytes because it is 64-bit.
					bool flag = value == null;
					if (flag)
					{
						value = new PBMessage.GM_BattleRoleInfo();
						ProtoReader.NoteObject(value, source);
					}
					((PBMessage.GM_BattleRoleInfo)value).typeID = source.ReadInt64();
				}
			}
			else
			{
				// Field 1 sets roleId and is matched by the very first test, so it is the cheapest
				// field to decode. Its varint tag is the single byte 0x08.
				bool flag = value == null;
				if (flag)
				{
					value = new PBMessage.GM_BattleRoleInfo();
					ProtoReader.NoteObject(value, source);
				}
				((PBMessage.GM_BattleRoleInfo)value).roleId = source.ReadInt32();
			}
		}
		// Empty input still yields an object: with no fields read, a fresh GM_BattleRoleInfo is
		// created and registered, so callers never get null back. Fields absent from the stream
		// keep whatever the constructor gave them, or the values already on a passed-in object.
		bool flag2 = value == null;
		if (flag2)
		{
			value = new PBMessage.GM_BattleRoleInfo();
			ProtoReader.NoteObject(value, source);
		}
		// When the caller passed an instance, that same instance is returned, so this method
		// merges into it. Given an instance with hp 50 and a stream holding only field 5, hp stays
		// 50 and only level changes.
		return value;
	}
	/// <summary>
	/// Writes a GM_BlessCancel: field 1 (pos) as a varint, then any unknown fields kept from an
	/// earlier read. pos is always written, even when it is 0, so a reader always sees field 1.
	/// </summary>
	private static void WriteGM_BlessCancel(object obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; a subclass is rejected here because this writer knows
		// only this type's fields and would silently lose the subclass's data.
		bool flag = obj.GetType() != typeof(PBMessage.GM_BlessCancel);
		// GetType on a null obj throws NullReferenceException, before any bytes reach dest, so
		// callers must not pass null.
		if (flag)
		{
			// Hands the expected and actual types to TypeModel so the mismatch can be reported
			// with both names.
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessCancel), obj.GetType());
		}
		// A negative pos is encoded by WriteInt32 as a 10-byte varint, as protobuf does for all
		// negative int32 values; for example -1 takes 10 bytes on the wire, while 1 takes a single
		// byte.
		int num = ((PBMessage.GM_BlessCancel)obj).pos;
		// Field 1 with the varint wire type gives the tag (1 << 3) | 0 = 8, a single byte, so a
		// pos of 5 is written as the two bytes 0x08 0x05.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The value must follow its header directly, because the header's wire type describes
		// exactly this next value.
		ProtoWriter.WriteInt32(num, dest);
		// Appending extension data last puts the preserved unknown fields after field 1. Protobuf
		// readers accept fields in any order, so this round-trips data this client does not
		// understand.
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_BlessCancel)obj), dest);
	}
	/// <summary>
	/// Reads a GM_BlessCancel. Field 1 sets pos, and any other field is kept as extension data. If
	/// the stream is empty, a default object is still returned, never null.
	/// </summary>
	private static object ReadGM_BlessCancel(object value, ProtoBuf.ProtoReader source)
	{
		// Holds each header's field number. For this message only 1 is known.
		int num;
		// Runs once per field, so a stream holding field 1 three times runs three iterations and
		// leaves pos at the third value.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Any number other than 1, such as 2 added by a newer peer, takes this branch.
			if (num != 1)
			{
				bool flag = value == null;
				if (flag)
				{
					value = new PBMessage.GM_BlessCancel();
					ProtoReader.NoteObject(value, source);
				}
				// Keeping unknown fields means WriteGM_BlessCancel can send them back unchanged,
				// so a newer peer's extra fields survive a round-trip through this client.
				source.AppendExtensionData((IExtensible)((PBMessage.GM_BlessCancel)value));
			}
			else
			{
				// On the field 1 path, pos is decoded as signed 32-bit, so a pos of -1 written by
				// WriteGM_BlessCancel reads back as -1.
				bool flag = value == null;
				if (flag)
				{
					value = new PBMessage.GM_BlessCancel();
					ProtoReader.NoteObject(value, source);
				}
				((PBMessage.GM_BlessCancel)value).pos = source.ReadInt32();
			}
		}
		// When the stream has no fields, the loop body never runs and value is still the caller's
		// argument; only a null argument leads to a new instance here.
		bool flag2 = value == null;
		if (flag2)
		{
			value = new PBMessage.GM_BlessCancel();
			ProtoReader.NoteObject(value, source);
		}
		// Returns the same reference that was passed in whenever it was non-null.
		return value;
	}
	/// <summary>
	/// Writes a GM_BlessCancelReturn the same way as WriteGM_BlessCancel: field 1 (result) as a
	/// varint, always present, followed by any preserved unknown fields.
	/// </summary>
	private static void WriteGM_BlessCancelReturn(object obj, ProtoBuf.ProtoWriter dest)
	{
		// An exact type match is required; subclasses throw rather than being written as the base
		// type.
		bool flag = obj.GetType() != typeof(PBMessage.GM_BlessCancelReturn);
		// The comparison uses exact type equality, so any derived type fails it, even one that
		// adds no members.
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessCancelReturn), obj.GetType());
		}
		// result is read from the object once and written as field 1. A result of 0 still produces
		// the two bytes 0x08 0x00.
		int num = ((PBMessage.GM_BlessCancelReturn)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// A negative result such as -1 takes 10 bytes after the tag, 11 bytes in all for the
		// field.
		ProtoWriter.WriteInt32(num, dest);
		// Unknown fields read earlier by ReadGM_BlessCancelReturn are emitted after field 1, so a
		// reply that is read and then rewritten keeps them.
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_BlessCancelReturn)obj), dest);
	}
	/// <summary>
	/// Reads a GM_BlessCancelReturn. Field 1 sets result, and other fields are kept as extension
	/// data. A repeated field 1 overwrites, so the last value wins.
	/// </summary>
	private static object ReadGM_BlessCancelReturn(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		// Repeats until ReadFieldHeader returns 0, so each pass handles one field of the reply.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Only field 1 is known, and every other number goes to extension data, so the reply
			// tolerates fields added by a peer.
			if (num != 1)
			{
				bool flag = value == null;
				if (flag)
				{
					value = new PBMessage.GM_BlessCancelReturn();
					ProtoReader.NoteObject(value, source);
				}
				// AppendExtensionData consumes the unknown field's value from the stream and
				// stores it on the instance, which keeps the reader aligned at the next header.
				source.AppendExtensionData((IExtensible)((PBMessage.GM_BlessCancelReturn)value));
			}
			else
			{
				// A reply holding result 3 is the bytes 0x08 0x03. Reading it takes one loop
				// iteration and sets result to 3.
				bool flag = value == null;
				if (flag)
				{
					value = new PBMessage.GM_BlessCancelReturn();
					ProtoReader.NoteObject(value, source);
				}
				((PBMessage.GM_BlessCancelReturn)value).result = source.ReadInt32();
			}
		}
		// An empty message still produces an object, so the caller can rely on a non-null reply
		// whose result keeps its constructor default.
		bool flag2 = value == null;
		if (flag2)
		{
			value = new PBMessage.GM_BlessCancelReturn();
			ProtoReader.NoteObject(value, source);
		}
		// Returns the caller's instance when one was given; otherwise it returns the instance
		// created during reading or just above.
		return value;
	}
}
