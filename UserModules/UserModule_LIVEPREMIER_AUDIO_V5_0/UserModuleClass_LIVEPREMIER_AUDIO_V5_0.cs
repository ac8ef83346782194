/*
 * Translates mute presses and routing levels from join arrays into device path commands, and turns
 * device replies back into mute, level-detected and source feedback joins. LogosSplusInitialize
 * creates every join and hooks the handlers. FunctionMain then sets DEVICESTR from DEVICENUMBER
 * and registers parser templates with the shared library, each paired with a reply callback, plus
 * a refresh entry. Mute and routing handlers go through SETINMUTESTATE, SETOUTMUTESTATE or
 * SETOUTPUTSOURCE to SENDTODEVICE. REFRESHINFOSFN polls availability first and then per-channel
 * state, reading INPUTAVAILABLE and OUTPUTAVAILABLE, which the availability callbacks fill.
 * DEVICESTR must be set before any audio path is built.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LIVEPREMIER_AUDIO_V5_0
{
	/// <summary>
	/// Signal module bridging a control program to a video processor's audio section. Every
	/// per-channel array is 1-based and packs a block number and a channel number into one index:
	/// (block - 1) * 8 + channel. For example, block 3 channel 5 is 21. That packing must match the
	/// array sizes below and the helpers that split it back apart.
	/// </summary>
	public class UserModuleClass_LIVEPREMIER_AUDIO_V5_0 : Crestron.Logos.SplusObjects.SplusObject
	{
		/// <summary>
		/// Static, so a single lock object is shared by every instance of this module class in the
		/// program rather than one per instance.
		/// </summary>
		static CCriticalSection g_criticalSection = new CCriticalSection();
		
		/// <summary>
		/// Join numbers. Each array's base is the previous base plus the previous array's size. For
		/// example, INMUTEOFF starts at 513 because INMUTEON covers 1..512. Resizing an array means
		/// shifting every base after it.
		/// </summary>
		private const uint REFRESHINFOS__DigitalInput__ = 0;
		private const uint INMUTEON_CMD__DigitalInput__ = 1;
		/// <summary>
		/// Digital inputs run contiguously. REFRESHINFOS takes 0, the two 512-wide input mute
		/// arrays take 1..1024, the Dante input mutes take 1025..1152, the output mutes take
		/// 1153..1536, the Dante output mutes take 1537..1664 and the MVW mutes take 1665..1696.
		/// </summary>
		private const uint INMUTEOFF_CMD__DigitalInput__ = 513;
		private const uint DANTEINMUTEON_CMD__DigitalInput__ = 1025;
		private const uint DANTEINMUTEOFF_CMD__DigitalInput__ = 1089;
		private const uint OUTMUTEON_CMD__DigitalInput__ = 1153;
		private const uint OUTMUTEOFF_CMD__DigitalInput__ = 1345;
		private const uint DANTEOUTMUTEON_CMD__DigitalInput__ = 1537;
		private const uint DANTEOUTMUTEOFF_CMD__DigitalInput__ = 1601;
		private const uint MVWMUTEON_CMD__DigitalInput__ = 1665;
		private const uint MVWMUTEOFF_CMD__DigitalInput__ = 1681;
		/// <summary>
		/// Analog inputs are numbered in their own space, starting again at 0. OUTSRC_CMD takes
		/// 0..191, DANTEOUTSRC_CMD starts at 192 = 0 + 192, and MVWOUTSRC_CMD starts at 256 = 192 +
		/// 64, ending at 271.
		/// </summary>
		private const uint OUTSRC_CMD__AnalogSerialInput__ = 0;
		private const uint DANTEOUTSRC_CMD__AnalogSerialInput__ = 192;
		private const uint MVWOUTSRC_CMD__AnalogSerialInput__ = 256;
		/// <summary>
		/// Digital outputs also restart at 0 with BUSY, and each feedback base then follows the
		/// size rule. For example, OUTMUTEISON_FB starts at 577 = 513 + 64 because the 64 Dante
		/// input mute feedbacks sit just before it, and MVWOUTAUDIODETECTED_FB starts at 1681 =
		/// 1617 + 64.
		/// </summary>
		private const uint BUSY__DigitalOutput__ = 0;
		private const uint INMUTEISON_FB__DigitalOutput__ = 1;
		private const uint DANTEINMUTEISON_FB__DigitalOutput__ = 513;
		private const uint OUTMUTEISON_FB__DigitalOutput__ = 577;
		private const uint DANTEOUTMUTEISON_FB__DigitalOutput__ = 769;
		private const uint MVWMUTEISON_FB__DigitalOutput__ = 833;
		private const uint INAUDIODETECTED_FB__DigitalOutput__ = 849;
		private const uint DANTEINAUDIODETECTED_FB__DigitalOutput__ = 1361;
		private const uint OUTAUDIODETECTED_FB__DigitalOutput__ = 1425;
		private const uint DANTEOUTAUDIODETECTED_FB__DigitalOutput__ = 1617;
		private const uint MVWOUTAUDIODETECTED_FB__DigitalOutput__ = 1681;
		/// <summary>
		/// Analog outputs mirror the analog input numbering, so OUTSRC_FB element n and OUTSRC_CMD
		/// element n hold the same join number in their separate spaces. ERROR_TXT follows at 272 =
		/// 256 + 16, after the 16 MVW source feedbacks.
		/// </summary>
		private const uint OUTSRC_FB__AnalogSerialOutput__ = 0;
		private const uint DANTEOUTSRC_FB__AnalogSerialOutput__ = 192;
		private const uint MVWOUTSRC_FB__AnalogSerialOutput__ = 256;
		private const uint ERROR_TXT__AnalogSerialOutput__ = 272;
		/// <summary>
		/// The parameter read once in FunctionMain to build both DEVICESTR and the callback
		/// register name.
		/// </summary>
		private const uint DEVICENUMBER__Parameter__ = 10;
		
		DigitalInput REFRESHINFOS;
		/// <summary>
		/// Each command array element's 1-based index is the packed block/channel index, which the
		/// push handlers pass unchanged to the SET* helpers.
		/// </summary>
		InOutArray<DigitalInput> INMUTEON_CMD;
		InOutArray<DigitalInput> INMUTEOFF_CMD;
		InOutArray<DigitalInput> DANTEINMUTEON_CMD;
		InOutArray<DigitalInput> DANTEINMUTEOFF_CMD;
		InOutArray<DigitalInput> OUTMUTEON_CMD;
		InOutArray<DigitalInput> OUTMUTEOFF_CMD;
		InOutArray<DigitalInput> DANTEOUTMUTEON_CMD;
		InOutArray<DigitalInput> DANTEOUTMUTEOFF_CMD;
		InOutArray<DigitalInput> MVWMUTEON_CMD;
		InOutArray<DigitalInput> MVWMUTEOFF_CMD;
		InOutArray<AnalogInput> OUTSRC_CMD;
		InOutArray<AnalogInput> DANTEOUTSRC_CMD;
		InOutArray<AnalogInput> MVWOUTSRC_CMD;
		DigitalOutput BUSY;
		/// <summary>
		/// Feedback arrays written only from the reply callbacks, indexed by the packed index that
		/// FINDINPUTINDEX or FINDOUTPUTINDEX rebuilds from the reply key.
		/// </summary>
		InOutArray<DigitalOutput> INMUTEISON_FB;
		InOutArray<DigitalOutput> DANTEINMUTEISON_FB;
		InOutArray<DigitalOutput> OUTMUTEISON_FB;
		InOutArray<DigitalOutput> DANTEOUTMUTEISON_FB;
		InOutArray<DigitalOutput> MVWMUTEISON_FB;
		InOutArray<DigitalOutput> INAUDIODETECTED_FB;
		InOutArray<DigitalOutput> DANTEINAUDIODETECTED_FB;
		InOutArray<DigitalOutput> OUTAUDIODETECTED_FB;
		InOutArray<DigitalOutput> DANTEOUTAUDIODETECTED_FB;
		InOutArray<DigitalOutput> MVWOUTAUDIODETECTED_FB;
		/// <summary>
		/// Source feedbacks carry GETOUTPUTSOURCE's numbering: 0 for none, 1..512 for INPUT
		/// channels and 513 and above for DANTE channels. This is the same numbering the matching
		/// *_CMD levels accept.
		/// </summary>
		InOutArray<AnalogOutput> OUTSRC_FB;
		InOutArray<AnalogOutput> DANTEOUTSRC_FB;
		InOutArray<AnalogOutput> MVWOUTSRC_FB;
		InOutArray<StringOutput> ERROR_TXT;
		UShortParameter DEVICENUMBER;
		/// <summary>
		/// Turns a receive-side reply key such as "INPUT_3_CHANNEL_5" into a packed index. The key
		/// is split on "_", element 1 is the block and element 3 is the channel, so 3 and 5 give
		/// 21. Any key not in the PREFIX_n_CHANNEL_m shape yields a wrong index.
		/// </summary>
		private ushort FINDINPUTINDEX (  SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP ) 
			{
			// Starts at 0, and the result is cast to ushort, so a malformed key whose parts parse
			// to 0 can wrap to a large value rather than fail.
			ushort INDEX = 0;
			
			libAnalogway.ResponseStruct INPUTINDEXES;
			// A new struct on each call, so the split parts written by splitData belong only to
			// this reply.
			INPUTINDEXES  = new libAnalogway.ResponseStruct();
			
			
			// dataElts[0] holds the text captured by the first wildcard of the matching parser
			// template.
			libAnalogway.StringHelper.splitData( RESP.dataElts[ 0 ].ToString(), "_", ref INPUTINDEXES ) ; 
			__context__.SourceCodeLine = 161;
			// A Dante receive example: "DANTE_8_CHANNEL_8" splits into DANTE, 8, CHANNEL, 8, and
			// (8 - 1) * 8 + 8 = 64, the last element of the 64-entry Dante input arrays.
			INDEX = (ushort) ( (Functions.Atoi( ( CrestronString )INPUTINDEXES.dataElts[ 1 ] ) - 1) * 8 + Functions.Atoi( ( CrestronString )INPUTINDEXES.dataElts[ 3 ] ) ) ; 
			__context__.SourceCodeLine = 162;
			return (ushort)( INDEX ) ;
			
			}
			
		/// <summary>
		/// Packed index for a transmit-side reply. The block comes from the first wildcard
		/// ("OUTPUT_3" gives element 1 = 3) and the channel from the second wildcard, which is the
		/// bare number in dataElts[1]. Block 3 with channel 5 gives 21.
		/// </summary>
		private ushort FINDOUTPUTINDEX (  SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP ) 
			{
			// Same packing as FINDINPUTINDEX. Only the source of the channel number differs,
			// because transmit templates capture two wildcards.
			ushort INDEX = 0;
			
			libAnalogway.ResponseStruct INPUTINDEXES;
			INPUTINDEXES  = new libAnalogway.ResponseStruct();
			
			
			// Only the block name, such as "OUTPUT_24" or "MVW_2", is split. Element 1 after the
			// split is the block number.
			libAnalogway.StringHelper.splitData( RESP.dataElts[ 0 ].ToString(), "_", ref INPUTINDEXES ) ; 
			__context__.SourceCodeLine = 170;
			// The channel is read from RESP.dataElts[1], not from the split key, because transmit
			// paths carry the channel as its own path item.
			INDEX = (ushort) ( (Functions.Atoi( ( CrestronString )INPUTINDEXES.dataElts[ 1 ] ) - 1) * 8 + Functions.Atoi( ( CrestronString )RESP.dataElts[ 1 ] ) ) ; 
			__context__.SourceCodeLine = 171;
			return (ushort)( INDEX ) ;
			
			}
			
		/// <summary>
		/// Converts a reported source name back into the same numbering that GETSOURCENAME accepts.
		/// "INPUT_b_CHANNEL_c" maps to 1..512, and "DANTE_b_CHANNEL_c" maps to 513 and above. Any
		/// other name, including an empty one, maps to 0, which means no source.
		/// </summary>
		private ushort GETOUTPUTSOURCE (  SplusExecutionContext __context__, libAnalogway.ResponseStruct RESP ) 
			{
			// Stays 0 unless the reported value names an INPUT or DANTE channel. The callback then
			// writes that 0, which GETSOURCENAME later turns back into "NONE".
			ushort SOURCEID = 0;
			
			libAnalogway.ResponseStruct INPUTINDEXES;
			INPUTINDEXES  = new libAnalogway.ResponseStruct();
			
			
			// This splits RESP.value, the source name the device reported, not the path key that
			// the other index helpers split.
			libAnalogway.StringHelper.splitData( RESP.value.ToString(), "_", ref INPUTINDEXES ) ; 
			__context__.SourceCodeLine = 179;
			// Find returns the 1-based position or 0, so any non-zero result counts as a match.
			if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , ( CrestronString )INPUTINDEXES.dataElts[ 0 ])) )) 
				{
				__context__.SourceCodeLine = 180;
				// The highest analog value, "INPUT_64_CHANNEL_8", gives (64 - 1) * 8 + 8 = 512,
				// which is exactly where the Dante offset begins.
				SOURCEID = (ushort) ( (Functions.Atoi( ( CrestronString )INPUTINDEXES.getElt( (ushort)( 1 ) ) ) - 1) * 8 + Functions.Atoi( ( CrestronString )INPUTINDEXES.getElt( (ushort)( 3 ) ) ) ) ; 
				} 
			
			else 
				{
				__context__.SourceCodeLine = 181;
				if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )INPUTINDEXES.dataElts[ 0 ])) )) 
					{
					__context__.SourceCodeLine = 182;
					// Dante sources are offset by 512 so they never collide with the 64 x 8 analog
					// input channels. For example, DANTE_2_CHANNEL_3 becomes 8 + 3 + 512 = 523.
					SOURCEID = (ushort) ( (Functions.Atoi( ( CrestronString )INPUTINDEXES.getElt( (ushort)( 1 ) ) ) - 1) * 8 + Functions.Atoi( ( CrestronString )INPUTINDEXES.getElt( (ushort)( 3 ) ) ) + 512 ) ; 
					} 
				
				else 
					{
					__context__.SourceCodeLine = 184;
					// Explicit 0 keeps the no-source case in step with GETSOURCENAME, which maps 0
					// back to "NONE".
					SOURCEID = (ushort) ( 0 ) ; 
					} 
				
				} 
			
			__context__.SourceCodeLine = 185;
			return (ushort)( SOURCEID ) ;
			
			}
			
		/// <summary>
		/// Block number for a packed index; indexes 1..8 are block 1. A multiple of 8 belongs to
		/// the block it divides into: 24 gives 3, while 21 gives 21 / 8 + 1 = 3. An index of 0
		/// gives 1.
		/// </summary>
		private ushort GETSLOTNUM (  SplusExecutionContext __context__, ushort OUTPUTID ) 
			{
			__context__.SourceCodeLine = 190;
			// Example: 8 mod 8 is 0, so 8 / 8 = 1 and index 8 stays in block 1 instead of moving
			// to block 2.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Mod( OUTPUTID , 8 ) == 0))) )  { __context__.SourceCodeLine = 191;
			return (ushort)( (OUTPUTID / 8) ) ;}
			
			__context__.SourceCodeLine = 192;
			// Integer division truncates, so 9 / 8 + 1 = 2 and index 9 is the first channel of
			// block 2.
			return (ushort)( (OUTPUTID / 8 + 1) ) ;
			
			}
			
		/// <summary>
		/// Channel within the block, 1..8. A remainder of 0 means the last channel, so 24 gives 8
		/// and 21 gives 5.
		/// </summary>
		private ushort GETCHANNELNUM (  SplusExecutionContext __context__, ushort OUTPUTID ) 
			{
			ushort CHANNELNUM = 0;
			
			
			__context__.SourceCodeLine = 198;
			// Example: 9 mod 8 = 1 gives channel 1, and 16 mod 8 = 0 falls through to channel 8
			// below.
			CHANNELNUM = (ushort) ( Mod( OUTPUTID , 8 ) ) ; 
			__context__.SourceCodeLine = 199;
			if ( Functions.TestForTrue  ( ( CHANNELNUM )) )  { __context__.SourceCodeLine = 200;
			return (ushort)( CHANNELNUM ) ;}
			
			else 
				{ 
				__context__.SourceCodeLine = 202;
				return (ushort)( 8 ) ;}
			
			
			}
			
		/// <summary>
		/// Inverse of GETOUTPUTSOURCE, producing the device's source name for a routing command. 0
		/// gives "NONE", 21 gives "INPUT_3_CHANNEL_5", and 523 gives "DANTE_2_CHANNEL_3". The
		/// result must fit in 32 ASCII characters.
		/// </summary>
		CrestronString GETSOURCENAME (  SplusExecutionContext __context__, ushort SOURCEID ) 
			{
			CrestronString RETVAL;
			// The longest name built here, "INPUT_64_CHANNEL_8", is 18 characters, within the
			// 32-character buffer.
			RETVAL  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
			
			ushort BLOCKNUM = 0;
			
			ushort BLOCKWAY = 0;
			
			
			__context__.SourceCodeLine = 210;
			// Zero has to be handled first, because the arithmetic below would otherwise produce
			// channel 8 of block 0.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SOURCEID == 0 ))) )  { __context__.SourceCodeLine = 211;
			return ( ( CrestronString )"NONE" ) ;}
			
			__context__.SourceCodeLine = 213;
			// A remainder of 0 means channel 8 of the previous multiple, so the block count must
			// not get the extra +1 below.
			BLOCKWAY = (ushort) ( Mod( SOURCEID , 8 ) ) ; 
			__context__.SourceCodeLine = 214;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt( BLOCKWAY == 0 ))) )  { __context__.SourceCodeLine = 215;
			// BLOCKWAY ends up 1..8 and is used directly as the channel number in both name
			// formats.
			BLOCKWAY = (ushort) ( 8 ) ;}
			
			__context__.SourceCodeLine = 217;
			// The test is strictly greater than 512 because 512 itself is the last analog channel,
			// INPUT_64_CHANNEL_8, and belongs to the INPUT branch.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SOURCEID > 512))) )  { 
				__context__.SourceCodeLine = 219;
				// The Dante block is computed on SOURCEID - 512, so Dante numbering restarts at
				// block 1. For example, 513 gives 1 + 1 / 8 = 1, which is DANTE_1_CHANNEL_1.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !( BLOCKWAY == 8 )))) )  { __context__.SourceCodeLine = 220;
				// For example, 523 - 512 = 11, and 1 + 11 / 8 = 2, so the result is block 2.
				BLOCKNUM = (ushort) ( (1 + (SOURCEID - 512) / 8) ) ;}
				
				else 
					{ __context__.SourceCodeLine = 222;
					// Example: 520 has remainder 0, so the channel is 8 and (520 - 512) / 8 = 1,
					// giving DANTE_1_CHANNEL_8.
					BLOCKNUM = (ushort) ( (SOURCEID - 512) / 8 ) ;}
				
				__context__.SourceCodeLine = 223;
				MakeString ( RETVAL , "DANTE_{0:d}_CHANNEL_{1:d}", BLOCKNUM , BLOCKWAY ) ; 
				} 
			
			else 
				{ 
				__context__.SourceCodeLine = 227;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !( BLOCKWAY == 8 )))) )  { __context__.SourceCodeLine = 228;
				// Example: 21 has remainder 5, so 1 + 21 / 8 = 1 + 2 = 3 and the name is
				// INPUT_3_CHANNEL_5.
				BLOCKNUM = (ushort) ( (1 + SOURCEID / 8) ) ;}
				
				else 
					{ __context__.SourceCodeLine = 230;
					// Example: 512 has remainder 0, so the channel is 8 and the block is 512 / 8 =
					// 64, giving INPUT_64_CHANNEL_8.
					BLOCKNUM = (ushort) ( SOURCEID / 8 ) ;}
				
				__context__.SourceCodeLine = 231;
				MakeString ( RETVAL , "INPUT_{0:d}_CHANNEL_{1:d}", BLOCKNUM , BLOCKWAY ) ; 
				} 
			
			__context__.SourceCodeLine = 233;
			return ( RETVAL ) ; 
			
			}
			
		void SETOUTMUTESTATE (  SplusExecutionContext __context__, ushort INDEX, CrestronString TYPE , CrestronString STATE ) 
			{
			CrestronString CMD;
			CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 239;
			// The command must fit the 256-character buffer. The device number string comes from
			// DEVICESTR, so it has to be set before any command is built.
			CMD .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$tx/@items/" + TYPE + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/$channel/@items/" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
			__context__.SourceCodeLine = 240;
			// The command buffer is local, so each call builds a fresh string and hands it
			// straight to the shared send path.
			SENDTODEVICE (  __context__ , CMD) ; 
			
			}
			
		/// <summary>
		/// Receive-side counterpart. Input channels are addressed by a combined name such as
		/// "INPUT_3_CHANNEL_5" rather than a $channel sub-item, which is why this method cannot
		/// share the transmit path format.
		/// </summary>
		void SETINMUTESTATE (  SplusExecutionContext __context__, ushort INDEX, CrestronString TYPE , CrestronString STATE ) 
			{
			CrestronString CMD;
			CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 245;
			// Example: index 21 with "DANTE_" targets
			// .../$rx/@items/DANTE_3_CHANNEL_5/control/@props/mute. This is the same key shape the
			// receive parser templates capture, so replies for it come back through FINDINPUTINDEX
			// as 21.
			CMD .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$rx/@items/" + TYPE + Functions.ItoA (  (int) ( GETSLOTNUM( __context__ , (ushort)( INDEX ) ) ) ) + "_CHANNEL_" + Functions.ItoA (  (int) ( GETCHANNELNUM( __context__ , (ushort)( INDEX ) ) ) ) + "/control/@props/mute\",\"value\":" + STATE + "}"  ) ; 
			__context__.SourceCodeLine = 246;
			SENDTODEVICE (  __context__ , CMD) ; 
			
			}
			
		/// <summary>
		/// Routes a source name to one transmit channel. Unlike the mute state, SOURCE is wrapped
		/// in quotes because the device expects a string value such as "NONE" or
		/// "INPUT_3_CHANNEL_5".
		/// </summary>
		void SETOUTPUTSOURCE (  SplusExecutionContext __context__, CrestronString OUTPUTPREFIX , ushort ID , CrestronString SOURCE ) 
			{
			ushort OUT_SLOT = 0;
			
			ushort OUT_CHAN = 0;
			
			CrestronString CMD;
			CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 254;
			// The split uses the same helpers as the mute commands, so ID 21 gives slot 3 and
			// channel 5.
			OUT_SLOT = (ushort) ( GETSLOTNUM( __context__ , (ushort)( ID ) ) ) ; 
			__context__.SourceCodeLine = 255;
			OUT_CHAN = (ushort) ( GETCHANNELNUM( __context__ , (ushort)( ID ) ) ) ; 
			__context__.SourceCodeLine = 256;
			// The path matches the source query in REFRESHINFOSFN and the source parser template
			// in FunctionMain, so the value reported at this path reaches
			// OUTPUTCURRENTSOURCECALLBACK under the same packed index.
			CMD .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$tx/@items/" + OUTPUTPREFIX + Functions.ItoA (  (int) ( OUT_SLOT ) ) + "/$channel/@items/" + Functions.ItoA (  (int) ( OUT_CHAN ) ) + "/control/@props/source\", \"value\":\"" + SOURCE + "\"}"  ) ; 
			__context__.SourceCodeLine = 257;
			SENDTODEVICE (  __context__ , CMD) ; 
			
			}
			
		/// <summary>
		/// Every outgoing message goes through here. The SIMPL+ Delay unit is hundredths of a
		/// second, so each send pauses 10 ms. A full refresh therefore spreads its roughly thousand
		/// requests out instead of sending them back to back.
		/// </summary>
		private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
			{
			// The send happens before the pause, so the first message of a burst goes out at once
			// and each later one follows the previous by at least the delay.
			libAnalogway.AnalogwayInterface . send ( TOSEND.ToString() ) ; 
			__context__.SourceCodeLine = 153;
			// Delay blocks the calling thread. A full refresh therefore holds its thread for the
			// whole poll, and a push handler holds its thread for one delay per command.
			Functions.Delay (  (int) ( 1 ) ) ; 
			
			}
			
		/// <summary>
		/// Trace-only diagnostics, prefixed with the module name. Messages are truncated to 256
		/// characters.
		/// </summary>
		void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TEMP;
			// Local 256-character buffer, so the module-name prefix plus both message parts are
			// cut at that length.
			TEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 131;
			// Format is "AnalogwayAudio: MSG1 MSG2", with single spaces between the parts.
			MakeString ( TEMP, "{0}: {1} {2}", "AnalogwayAudio", MSG1 , MSG2) ; 
			__context__.SourceCodeLine = 132;
			Trace( "{0}\r\n", TEMP ) ; 
			
			}
			
		/// <summary>
		/// Same as LOG, but also pushes the text to the shared library's message display.
		/// </summary>
		void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TEMP;
			TEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 137;
			MakeString ( TEMP, "{0}-WARN: {1} {2}", "AnalogwayAudio", MSG1 , MSG2) ; 
			__context__.SourceCodeLine = 138;
			// The display call runs before Trace, so both sinks receive the same formatted text.
			libAnalogway.AnalogwayInterface . displayMessage ( TEMP.ToString() ) ; 
			__context__.SourceCodeLine = 139;
			Trace( "{0}\r\n", TEMP ) ; 
			
			}
			
		/// <summary>
		/// Error variant. It reaches the same two sinks as WARN and differs only in its prefix.
		/// </summary>
		void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
			{
			CrestronString TEMP;
			TEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 144;
			// Only the "-ERROR" prefix differs from WARN; the buffer size and the sinks are the
			// same.
			MakeString ( TEMP, "{0}-ERROR: {1} {2}", "AnalogwayAudio", MSG1 , MSG2) ; 
			__context__.SourceCodeLine = 145;
			libAnalogway.AnalogwayInterface . displayMessage ( TEMP.ToString() ) ; 
			__context__.SourceCodeLine = 146;
			Trace( "{0}\r\n", TEMP ) ; 
			
			}
			
		/// <summary>
		/// Reply handler for an input's plug availability. dataElts[0] is the input number 1..64,
		/// which indexes INPUTAVAILABLE directly. The refresh reads this array later to decide
		/// which inputs to poll.
		/// </summary>
		public void INPUTAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			
				try
				{
					// The library invokes this on its own thread, so a fresh execution context is
					// set up here and released by ObjectFinallyHandler in the finally block.
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 266;
					// The captured wildcard is the IN_n item that REFRESHINFOSFN requests. Atoi
					// takes its number, so IN_12 writes slot 12 of the 65-slot array.
					INPUTAVAILABLE [ (int)( Functions.Atoi( ( CrestronString )RESP.dataElts[ 0 ] ) ) ] = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					
				
				}
				
				finally
					{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Output availability, numbered 1..24. It gates the per-channel output polling in the
		/// refresh.
		/// </summary>
		public void OUTPUTAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 270;
					// The output template captures the bare item number the refresh sends, so
					// reply 24 writes the last slot of the 25-slot array.
					OUTPUTAVAILABLE [ (int)( Functions.Atoi( ( CrestronString )RESP.dataElts[ 0 ] ) ) ] = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
					
				
				}
				
				finally
					{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Signal-detected reply for any transmit channel. The key prefix picks the family: OUTPUT,
		/// DANTE or MVW. The packed index is the same in all three, but each family's array has a
		/// different size (192, 64, 16). A key matching none of the families is ignored.
		/// </summary>
		public void OUTPUTAUDIODETECTEDCALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			ushort INDEX = 0;
			
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 275;
					// For "OUTPUT_3" with channel 5 the index is 21. For "MVW_2" with channel 1 it
					// is (2 - 1) * 8 + 1 = 9.
					INDEX = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
					__context__.SourceCodeLine = 276;
					// The index is computed before the family is known, so it has to stay in range
					// for whichever array ends up being written.
					if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
						{
						__context__.SourceCodeLine = 277;
						// The feedback is driven directly from isValueTrue on the reply value, so
						// every reply re-drives the output even if the value is unchanged.
						OUTAUDIODETECTED_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
						}
					
					else 
						{
						__context__.SourceCodeLine = 278;
						if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
							{
							__context__.SourceCodeLine = 279;
							// A Dante block number from 1 to 8 keeps the index within 1..64 for
							// this array.
							DANTEOUTAUDIODETECTED_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
							}
						
						else 
							{
							__context__.SourceCodeLine = 280;
							if ( Functions.TestForTrue  ( ( Functions.Find( "MVW" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
								{
								__context__.SourceCodeLine = 281;
								MVWOUTAUDIODETECTED_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
								}
							
							}
						
						}
					
					
				}
				
				finally
					{ ObjectFinallyHandler(); }
				
			
			}
			
		/// <summary>
		/// Mute reply for transmit channels, following the same family dispatch as the detection
		/// handler.
		/// </summary>
		public void OUTPUTAUDIOMUTECALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			ushort INDEX = 0;
			
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 286;
					// The index comes from the same block and channel wildcards as the detection
					// handler, so a mute reply and a detection reply for one channel land on the
					// same element number.
					INDEX = (ushort) ( FINDOUTPUTINDEX( __context__ , RESP ) ) ; 
					__context__.SourceCodeLine = 287;
					if ( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
						{
						__context__.SourceCodeLine = 288;
						// This writes the mute feedback that mirrors OUTMUTEON_CMD and
						// OUTMUTEOFF_CMD, which share the same packed index.
						OUTMUTEISON_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
						}
					
					else 
						{
						__context__.SourceCodeLine = 289;
						if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
							{
							__context__.SourceCodeLine = 290;
							DANTEOUTMUTEISON_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
							}
						
						else 
							{
							__context__.SourceCodeLine = 291;
							if ( Functions.TestForTrue  ( ( Functions.Find( "MVW" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
								{
								__context__.SourceCodeLine = 292;
								MVWMUTEISON_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
								}
							
							}
						
						}
					
					
				}
				
				finally
					{ ObjectFinallyHandler(); }
				
			
			}
			
		/// <summary>
		/// Signal-detected reply for receive channels. Only INPUT (512 entries) and DANTE (64
		/// entries) exist here; other prefixes are dropped.
		/// </summary>
		public void INPUTAUDIODETECTEDCALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			ushort INDEX = 0;
			
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 297;
					// The whole receive name, for example "INPUT_3_CHANNEL_5", is the single
					// captured wildcard that FINDINPUTINDEX splits.
					INDEX = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
					__context__.SourceCodeLine = 298;
					if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
						{
						__context__.SourceCodeLine = 299;
						// An INPUT name gives an index of 1..512, the full size of
						// INAUDIODETECTED_FB.
						INAUDIODETECTED_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
						}
					
					else 
						{
						__context__.SourceCodeLine = 300;
						if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
							{
							__context__.SourceCodeLine = 301;
							// DANTE receive names give 1..64, matching the Dante detection array.
							DANTEINAUDIODETECTED_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
							}
						
						}
					
					
				}
				
				finally
					{ ObjectFinallyHandler(); }
				
			
			}
			
		/// <summary>
		/// Mute reply for receive channels. It uses the same key parsing as the detection handler
		/// above.
		/// </summary>
		public void INPUTAUDIOMUTECALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			ushort INDEX = 0;
			
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 306;
					// The reply key has the same shape as the one SETINMUTESTATE builds, so a mute
					// sent for index n is reported back on element n.
					INDEX = (ushort) ( FINDINPUTINDEX( __context__ , RESP ) ) ; 
					__context__.SourceCodeLine = 307;
					if ( Functions.TestForTrue  ( ( Functions.Find( "INPUT" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
						{
						__context__.SourceCodeLine = 308;
						// Feedback follows the device's reply, not the command. A push that the
						// device rejects leaves this element unchanged.
						INMUTEISON_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
						}
					
					else 
						{
						__context__.SourceCodeLine = 309;
						if ( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )RESP.dataElts[ 0 ]))  ) ) 
							{
							__context__.SourceCodeLine = 310;
							DANTEINMUTEISON_FB[ (int)( INDEX ) ] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() )  ) ; 
							}
						
						}
					
					
				}
				
				finally
					{ ObjectFinallyHandler(); }
				
			
			}
			
		/// <summary>
		/// Reply with a transmit channel's current source. The output is updated only when the
		/// packed value differs from the one already shown, so repeated identical replies do not
		/// re-drive the signal.
		/// </summary>
		public void OUTPUTCURRENTSOURCECALLBACK ( libAnalogway.ResponseStruct RESP ) 
			{
			ushort INDEX = 0;
			
			ushort PACKEDIDX = 0;
			
			
				try
				{
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 316;
					// Atoi takes the first number in the text, so "OUTPUT_3" with channel 5 gives
					// (3 - 1) * 8 + 5 = 21.
					INDEX = (ushort) ( (Functions.Atoi( ( CrestronString )RESP.dataElts[ 0 ] ) - 1) * 8 + Functions.Atoi( ( CrestronString )RESP.dataElts[ 1 ] ) ) ; 
					__context__.SourceCodeLine = 317;
					// Example: a reported value of "DANTE_2_CHANNEL_3" gives 523, and "NONE" gives
					// 0.
					PACKEDIDX = (ushort) ( GETOUTPUTSOURCE( __context__ , RESP ) ) ; 
					__context__.SourceCodeLine = 318;
					// The && short-circuits, so OUTSRC_FB is read only for OUTPUT keys. If the
					// family matches but the value is unchanged, control falls to the DANTE and
					// MVW tests. Those find neither prefix in an OUTPUT_n name, so nothing is
					// written.
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.Find( "OUTPUT" , ( CrestronString )RESP.dataElts[ 0 ]))  ) && Functions.TestForTrue( Functions.BoolToInt ((!(OUTSRC_FB[ INDEX ] .Value == PACKEDIDX))))))) ) 
						{
						__context__.SourceCodeLine = 319;
						// The packed source value written here uses the same numbering that
						// OUTSRC_CMD accepts, so echoing this level back into the command
						// re-selects the same source.
						OUTSRC_FB [ INDEX] .Value = (ushort) ( PACKEDIDX ) ; 
						} 
					
					else 
						{
						__context__.SourceCodeLine = 320;
						if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.Find( "DANTE" , ( CrestronString )RESP.dataElts[ 0 ]))  ) && Functions.TestForTrue( Functions.BoolToInt ((!(DANTEOUTSRC_FB[ INDEX ] .Value == PACKEDIDX))))))) ) 
							{
							__context__.SourceCodeLine = 321;
							// The Dante transmit index 1..64 reads and writes the 64-entry Dante
							// source feedback.
							DANTEOUTSRC_FB [ INDEX] .Value = (ushort) ( PACKEDIDX ) ; 
							} 
						
						else 
							{
							__context__.SourceCodeLine = 322;
							if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.Find( "MVW" , ( CrestronString )RESP.dataElts[ 0 ]))  ) && Functions.TestForTrue( Functions.BoolToInt ((!(MVWOUTSRC_FB[ INDEX ] .Value == PACKEDIDX))))))) ) 
								{
								__context__.SourceCodeLine = 323;
								// MVW_1 and MVW_2 give 1..16, matching the MVW source array.
								MVWOUTSRC_FB [ INDEX] .Value = (ushort) ( PACKEDIDX ) ; 
								} 
							
							}
						
						}
					
					
				}
				
				finally
					{ ObjectFinallyHandler(); }
				
			
			}
			
		/// <summary>
		/// Full state poll. Availability is requested first, followed by a 0.7 s pause so the
		/// availability replies can fill INPUTAVAILABLE and OUTPUTAVAILABLE before they are read.
		/// Without the pause, inputs and outputs would be skipped as absent. Dante and MVW blocks
		/// are polled unconditionally.
		/// </summary>
		private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
			{
			// INDEX walks blocks or inputs and ARRAYINDEX walks channels 1..8. Both are reused
			// across every loop below.
			ushort INDEX = 0;
			
			ushort ARRAYINDEX = 0;
			
			CrestronString CMD;
			// Rebuilt by MakeString before every send, so each request carries only its own path.
			CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
			
			
			__context__.SourceCodeLine = 331;
			ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__1 = (ushort)64;
			// With a step of +1, the loop test reduces to start <= INDEX <= end.
			int __FN_FORSTEP_VAL__1 = (int)1;  
			// Inputs 1..64 match the 65-slot INPUTAVAILABLE array (slot 0 unused).
			for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
				{
				__context__.SourceCodeLine = 333;
				// The input item is named IN_n. INPUTAVAILABLECALLBACK relies on Atoi pulling n
				// back out of that name.
				MakeString ( CMD , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status/@props/isAvailable", INDEX ) ; 
				__context__.SourceCodeLine = 334;
				// The path is passed to buildGetFunction and the text it returns is what is sent.
				// Each send then pauses 10 ms, so the 88 availability requests alone take at least
				// 0.88 s.
				SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
				__context__.SourceCodeLine = 331;
				} 
			
			__context__.SourceCodeLine = 336;
			ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__2 = (ushort)24;
			int __FN_FORSTEP_VAL__2 = (int)1;  
			// Outputs 1..24, the 25-slot OUTPUTAVAILABLE array.
			for ( INDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__2) && (INDEX  <= __FN_FOREND_VAL__2) ) : ( (INDEX  <= __FN_FORSTART_VAL__2) && (INDEX  >= __FN_FOREND_VAL__2) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2) 
				{
				__context__.SourceCodeLine = 338;
				MakeString ( CMD , "DeviceObject/$output/@items/{0:d}/status/@props/isAvailable", INDEX ) ; 
				__context__.SourceCodeLine = 339;
				SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
				__context__.SourceCodeLine = 336;
				} 
			
			__context__.SourceCodeLine = 341;
			// The 70 here is in hundredths of a second, so the pause is 700 ms.
			Functions.Delay (  (int) ( 70 ) ) ; 
			__context__.SourceCodeLine = 343;
			ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__3 = (ushort)64;
			int __FN_FORSTEP_VAL__3 = (int)1;  
			for ( INDEX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__3) && (INDEX  <= __FN_FOREND_VAL__3) ) : ( (INDEX  <= __FN_FORSTART_VAL__3) && (INDEX  >= __FN_FOREND_VAL__3) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__3) 
				{
				__context__.SourceCodeLine = 345;
				// An input that has not reported availability, or reported it as false, gets no
				// per-channel queries.
				if ( Functions.TestForTrue  ( ( INPUTAVAILABLE[ INDEX ])) ) 
					{
					__context__.SourceCodeLine = 347;
					ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
					ushort __FN_FOREND_VAL__4 = (ushort)8;
					int __FN_FORSTEP_VAL__4 = (int)1;  
					for ( ARRAYINDEX  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (ARRAYINDEX  >= __FN_FORSTART_VAL__4) && (ARRAYINDEX  <= __FN_FOREND_VAL__4) ) : ( (ARRAYINDEX  <= __FN_FORSTART_VAL__4) && (ARRAYINDEX  >= __FN_FOREND_VAL__4) ) ; ARRAYINDEX  += (ushort)__FN_FORSTEP_VAL__4) 
						{
						__context__.SourceCodeLine = 350;
						// The receive name INPUT_b_CHANNEL_c matches the single-wildcard receive
						// templates. The reply for INDEX 3 and ARRAYINDEX 5 therefore lands on
						// packed element 21.
						MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$rx/@items/INPUT_{1:d}_CHANNEL_{2:d}/control/@props/mute", DEVICESTR , INDEX , ARRAYINDEX ) ; 
						__context__.SourceCodeLine = 351;
						// With all 64 inputs available, this block sends 64 * 8 * 2 = 1024
						// requests, the largest share of the poll.
						SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
						__context__.SourceCodeLine = 352;
						MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$rx/@items/INPUT_{1:d}_CHANNEL_{2:d}/status/@props/isLevelDetected", DEVICESTR , INDEX , ARRAYINDEX ) ; 
						__context__.SourceCodeLine = 353;
						SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
						__context__.SourceCodeLine = 347;
						} 
					
					} 
				
				__context__.SourceCodeLine = 343;
				} 
			
			__context__.SourceCodeLine = 358;
			ushort __FN_FORSTART_VAL__5 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__5 = (ushort)8;
			int __FN_FORSTEP_VAL__5 = (int)1;  
			// Dante receive blocks 1..8 of 8 channels each, matching the 64-entry Dante input
			// arrays.
			for ( INDEX  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__5) && (INDEX  <= __FN_FOREND_VAL__5) ) : ( (INDEX  <= __FN_FORSTART_VAL__5) && (INDEX  >= __FN_FOREND_VAL__5) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__5) 
				{
				__context__.SourceCodeLine = 360;
				ushort __FN_FORSTART_VAL__6 = (ushort) ( 1 ) ;
				ushort __FN_FOREND_VAL__6 = (ushort)8;
				int __FN_FORSTEP_VAL__6 = (int)1;  
				for ( ARRAYINDEX  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (ARRAYINDEX  >= __FN_FORSTART_VAL__6) && (ARRAYINDEX  <= __FN_FOREND_VAL__6) ) : ( (ARRAYINDEX  <= __FN_FORSTART_VAL__6) && (ARRAYINDEX  >= __FN_FOREND_VAL__6) ) ; ARRAYINDEX  += (ushort)__FN_FORSTEP_VAL__6) 
					{
					__context__.SourceCodeLine = 363;
					// Dante receive names use the same combined form as INPUT, so their replies go
					// through FINDINPUTINDEX and the DANTE branch of the receive callbacks.
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$rx/@items/DANTE_{1:d}_CHANNEL_{2:d}/control/@props/mute", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 364;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 365;
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$rx/@items/DANTE_{1:d}_CHANNEL_{2:d}/status/@props/isLevelDetected", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 366;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 360;
					} 
				
				__context__.SourceCodeLine = 358;
				} 
			
			__context__.SourceCodeLine = 369;
			ushort __FN_FORSTART_VAL__7 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__7 = (ushort)24;
			int __FN_FORSTEP_VAL__7 = (int)1;  
			// Up to 24 outputs of 8 channels, matching the 192-entry OUTPUT arrays.
			for ( INDEX  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__7) && (INDEX  <= __FN_FOREND_VAL__7) ) : ( (INDEX  <= __FN_FORSTART_VAL__7) && (INDEX  >= __FN_FOREND_VAL__7) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__7) 
				{
				__context__.SourceCodeLine = 371;
				// Transmit channels of an absent output are not queried, so their feedback keeps
				// its last value.
				if ( Functions.TestForTrue  ( ( OUTPUTAVAILABLE[ INDEX ])) ) 
					{
					__context__.SourceCodeLine = 373;
					ushort __FN_FORSTART_VAL__8 = (ushort) ( 1 ) ;
					ushort __FN_FOREND_VAL__8 = (ushort)8;
					int __FN_FORSTEP_VAL__8 = (int)1;  
					for ( ARRAYINDEX  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (ARRAYINDEX  >= __FN_FORSTART_VAL__8) && (ARRAYINDEX  <= __FN_FOREND_VAL__8) ) : ( (ARRAYINDEX  <= __FN_FORSTART_VAL__8) && (ARRAYINDEX  >= __FN_FOREND_VAL__8) ) ; ARRAYINDEX  += (ushort)__FN_FORSTEP_VAL__8) 
						{
						__context__.SourceCodeLine = 376;
						// Transmit paths address the channel as a separate $channel item. The
						// two-wildcard templates split them back into block name and channel
						// number.
						MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/OUTPUT_{1:d}/$channel/@items/{2:d}/control/@props/mute", DEVICESTR , INDEX , ARRAYINDEX ) ; 
						__context__.SourceCodeLine = 377;
						SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
						__context__.SourceCodeLine = 378;
						MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/OUTPUT_{1:d}/$channel/@items/{2:d}/status/@props/isLevelDetected", DEVICESTR , INDEX , ARRAYINDEX ) ; 
						__context__.SourceCodeLine = 379;
						SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
						__context__.SourceCodeLine = 380;
						// The source query feeds OUTPUTCURRENTSOURCECALLBACK, which updates
						// OUTSRC_FB only when the packed value changes.
						MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/OUTPUT_{1:d}/$channel/@items/{2:d}/control/@props/source", DEVICESTR , INDEX , ARRAYINDEX ) ; 
						__context__.SourceCodeLine = 381;
						SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
						__context__.SourceCodeLine = 373;
						} 
					
					} 
				
				__context__.SourceCodeLine = 369;
				} 
			
			__context__.SourceCodeLine = 386;
			ushort __FN_FORSTART_VAL__9 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__9 = (ushort)8;
			int __FN_FORSTEP_VAL__9 = (int)1;  
			// Dante transmit blocks 1..8, each queried for mute, detection and source.
			for ( INDEX  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__9) && (INDEX  <= __FN_FOREND_VAL__9) ) : ( (INDEX  <= __FN_FORSTART_VAL__9) && (INDEX  >= __FN_FOREND_VAL__9) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__9) 
				{
				__context__.SourceCodeLine = 388;
				ushort __FN_FORSTART_VAL__10 = (ushort) ( 1 ) ;
				ushort __FN_FOREND_VAL__10 = (ushort)8;
				int __FN_FORSTEP_VAL__10 = (int)1;  
				for ( ARRAYINDEX  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (ARRAYINDEX  >= __FN_FORSTART_VAL__10) && (ARRAYINDEX  <= __FN_FOREND_VAL__10) ) : ( (ARRAYINDEX  <= __FN_FORSTART_VAL__10) && (ARRAYINDEX  >= __FN_FOREND_VAL__10) ) ; ARRAYINDEX  += (ushort)__FN_FORSTEP_VAL__10) 
					{
					__context__.SourceCodeLine = 391;
					// Dante transmit requests are sent without an availability check. All 8 * 8 *
					// 3 = 192 requests go out on every refresh.
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/DANTE_{1:d}/$channel/@items/{2:d}/control/@props/mute", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 392;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 393;
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/DANTE_{1:d}/$channel/@items/{2:d}/status/@props/isLevelDetected", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 394;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 395;
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/DANTE_{1:d}/$channel/@items/{2:d}/control/@props/source", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 396;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 388;
					} 
				
				__context__.SourceCodeLine = 386;
				} 
			
			__context__.SourceCodeLine = 400;
			ushort __FN_FORSTART_VAL__11 = (ushort) ( 1 ) ;
			ushort __FN_FOREND_VAL__11 = (ushort)2;
			int __FN_FORSTEP_VAL__11 = (int)1;  
			// Two MVW blocks of 8 channels, matching the 16-entry MVW arrays.
			for ( INDEX  = __FN_FORSTART_VAL__11; (__FN_FORSTEP_VAL__11 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__11) && (INDEX  <= __FN_FOREND_VAL__11) ) : ( (INDEX  <= __FN_FORSTART_VAL__11) && (INDEX  >= __FN_FOREND_VAL__11) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__11) 
				{
				__context__.SourceCodeLine = 402;
				ushort __FN_FORSTART_VAL__12 = (ushort) ( 1 ) ;
				ushort __FN_FOREND_VAL__12 = (ushort)8;
				int __FN_FORSTEP_VAL__12 = (int)1;  
				for ( ARRAYINDEX  = __FN_FORSTART_VAL__12; (__FN_FORSTEP_VAL__12 > 0)  ? ( (ARRAYINDEX  >= __FN_FORSTART_VAL__12) && (ARRAYINDEX  <= __FN_FOREND_VAL__12) ) : ( (ARRAYINDEX  <= __FN_FORSTART_VAL__12) && (ARRAYINDEX  >= __FN_FOREND_VAL__12) ) ; ARRAYINDEX  += (ushort)__FN_FORSTEP_VAL__12) 
					{
					__context__.SourceCodeLine = 405;
					// Including these 48 MVW requests, a refresh sends at most 88 + 1024 + 128 +
					// 576 + 192 + 48 = 2056 messages, each followed by a 10 ms pause.
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/MVW_{1:d}/$channel/@items/{2:d}/control/@props/mute", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 406;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 407;
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/MVW_{1:d}/$channel/@items/{2:d}/status/@props/isLevelDetected", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 408;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 409;
					MakeString ( CMD , "DeviceObject/audio/control/$device/@items/{0}/$tx/@items/MVW_{1:d}/$channel/@items/{2:d}/control/@props/source", DEVICESTR , INDEX , ARRAYINDEX ) ; 
					__context__.SourceCodeLine = 410;
					SENDTODEVICE (  __context__ , ( CrestronString )( libAnalogway.AnalogwayInterface.buildGetFunction( CMD.ToString() )) ) ; 
					__context__.SourceCodeLine = 402;
					} 
				
				__context__.SourceCodeLine = 400;
				} 
			
			
			}
			
		/// <summary>
		/// Entry point the shared library calls when it wants this module to re-read state, for
		/// example after it connects.
		/// </summary>
		public void REFRESHINFOSCALLBACK ( ) 
			{
			
				try
				{
					// This runs on the library's thread, which stays blocked for the whole poll,
					// including every per-send delay.
					SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
					__context__.SourceCodeLine = 414;
					REFRESHINFOSFN (  __context__  ) ; 
					
				
				}
				
				finally
					{ ObjectFinallyHandler(); }
			
			}
			
		/// <summary>
		/// Manual refresh from the control program. It runs the same poll as the library-triggered
		/// refresh.
		/// </summary>
		object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
		{
		Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
		try
			{
			// This context is tied to the push event, and the finally block hands the same event
			// back to ObjectFinallyHandler.
			SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
			__context__.SourceCodeLine = 420;
			
			
			// The push thread runs the full poll inline, so another press during a refresh starts
			// a second poll alongside the first.
			REFRESHINFOSFN (  __context__  ) ; 
				
			
			}
			catch(Exception ObjectCatchHandlerException)
				{ ObjectCatchHandler(ObjectCatchHandlerException); }
			finally
			{ ObjectFinallyHandler( __SignalEventArg__ ); }
			return this;
			
		}
		
	/// <summary>
	/// A routing change on one output. The changed array element is 1-based and is both the packed
	/// output index and the slot holding the packed source number. A value of 0 routes "NONE".
	/// </summary>
	object OUTSRC_CMD_OnChange_1 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		ushort IDX = 0;
		
		__context__.SourceCodeLine = 425;
		// Every element shares this handler, so the 1-based element that changed is recovered from
		// the event.
		IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
		__context__.SourceCodeLine = 426;
		// Example: element 21 set to 523 becomes SETOUTPUTSOURCE("OUTPUT_", 21,
		// "DANTE_2_CHANNEL_3"), which routes DANTE_2_CHANNEL_3 to OUTPUT_3 channel 5.
		SETOUTPUTSOURCE (  __context__ , "OUTPUT_", (ushort)( IDX ), GETSOURCENAME (  __context__ , OUTSRC_CMD[ IDX ] .UshortValue) ) ; 
		
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Dante output routing. The "DANTE_" prefix selects the Dante transmit block in the path.
/// </summary>
object DANTEOUTSRC_CMD_OnChange_2 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		ushort IDX = 0;
		
		__context__.SourceCodeLine = 431;
		IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
		__context__.SourceCodeLine = 432;
		// Example: element 64 set to 0 routes "NONE" to DANTE_8 channel 8.
		SETOUTPUTSOURCE (  __context__ , "DANTE_", (ushort)( IDX ), GETSOURCENAME (  __context__ , DANTEOUTSRC_CMD[ IDX ] .UshortValue) ) ; 
		
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// MVW output routing, covering 16 channels.
/// </summary>
object MVWOUTSRC_CMD_OnChange_3 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		ushort IDX = 0;
		
		__context__.SourceCodeLine = 437;
		IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
		__context__.SourceCodeLine = 438;
		// Example: element 9 maps to MVW_2 channel 1, and a level of 21 names INPUT_3_CHANNEL_5 as
		// its source.
		SETOUTPUTSOURCE (  __context__ , "MVW_", (ushort)( IDX ), GETSOURCENAME (  __context__ , MVWOUTSRC_CMD[ IDX ] .UshortValue) ) ; 
		
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Mute on for an output channel. The pressed element's 1-based index is the packed channel index.
/// </summary>
object OUTMUTEON_CMD_OnPush_4 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 440;
		// Element 192 reaches OUTPUT_24 channel 8, the last transmit channel in this array.
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_" ,  "true" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same as the mute-on handler for outputs, but sends the JSON literal false.
/// </summary>
object OUTMUTEOFF_CMD_OnPush_5 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 441;
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "OUTPUT_" ,  "false" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Index 1..64 maps to DANTE_1 through DANTE_8, channels 1..8, on the transmit side.
/// </summary>
object DANTEOUTMUTEON_CMD_OnPush_6 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 442;
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_" ,  "true" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same path as Dante output mute-on, but the value is false.
/// </summary>
object DANTEOUTMUTEOFF_CMD_OnPush_7 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 443;
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_" ,  "false" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Index 1..16 maps to MVW_1 and MVW_2, eight channels each.
/// </summary>
object MVWMUTEON_CMD_OnPush_8 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 444;
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "MVW_" ,  "true" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same path as MVW mute-on, but the value is false.
/// </summary>
object MVWMUTEOFF_CMD_OnPush_9 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 445;
		SETOUTMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "MVW_" ,  "false" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Input mutes use SETINMUTESTATE because the receive-side path format differs from the transmit
/// one.
/// </summary>
object INMUTEON_CMD_OnPush_10 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 446;
		// Element 512 becomes INPUT_64_CHANNEL_8 on the receive side.
		SETINMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_" ,  "true" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same receive path as input mute-on, but the value is false.
/// </summary>
object INMUTEOFF_CMD_OnPush_11 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 447;
		SETINMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "INPUT_" ,  "false" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Dante receive mutes address DANTE_b_CHANNEL_c names; element 64 is DANTE_8_CHANNEL_8.
/// </summary>
object DANTEINMUTEON_CMD_OnPush_12 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 448;
		SETINMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_" ,  "true" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Same receive path as Dante input mute-on, but the value is false.
/// </summary>
object DANTEINMUTEOFF_CMD_OnPush_13 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
		{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
		__context__.SourceCodeLine = 449;
		SETINMUTESTATE (  __context__ , (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "DANTE_" ,  "false" ) ; 
		
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
		{ ObjectFinallyHandler( __SignalEventArg__ ); }
		return this;
		
	}
	
/// <summary>
/// Registers this module with the shared library. Device identity is set up first, initialization
/// is awaited, and then each parser template is added, immediately followed by its handler. Keep
/// every template paired with the assignment that follows it.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
		// A single register carries every template and handler for this instance, so it is only
		// handed to the library once everything has been added.
		libAnalogway.parser.CallbackRegister CALLBACKREGISTER;
		CALLBACKREGISTER  = new libAnalogway.parser.CallbackRegister();
		
		CrestronString MAINSTR;
		// Reused for each template string. UpdateValue replaces the whole contents before every
		// add.
		MAINSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
		
		
		try
		{
			// Sets up the execution context for this main routine; the finally block closes it
			// with ObjectFinallyHandler.
			SplusExecutionContext __context__ = SplusFunctionMainStartCode();
			__context__.SourceCodeLine = 460;
			// The register name includes the device number so that several instances on different
			// devices stay distinct.
			CALLBACKREGISTER . name = ( "AnalogwayAudio_Dev-" + Functions.ItoA( (int)DEVICENUMBER.Value ) ).ToString() ; 
			__context__.SourceCodeLine = 461;
			// DEVICESTR holds at most 3 characters, so device numbers above 999 would be
			// truncated. Every path built afterwards embeds this string.
			DEVICESTR  .UpdateValue ( Functions.ItoA (  (int) ( DEVICENUMBER.Value ) )  ) ; 
			__context__.SourceCodeLine = 462;
			// Parameters and signals have to be ready before callbacks can fire into them.
			WaitForInitializationComplete ( ) ; 
			__context__.SourceCodeLine = 465;
			// _?_VAL_!_ marks a wildcard whose captured text arrives in dataElts in order of
			// appearance.
			CALLBACKREGISTER . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/@props/isAvailable\"") ; 
			__context__.SourceCodeLine = 466;
			// The handler is set right after its template is added. INPUTAVAILABLECALLBACK then
			// receives the captured item name in dataElts[0].
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( INPUTAVAILABLECALLBACK ) ; 
			__context__.SourceCodeLine = 468;
			// Receive templates capture one wildcard, the whole INPUT_b_CHANNEL_c or
			// DANTE_b_CHANNEL_c name, which FINDINPUTINDEX splits.
			MAINSTR  .UpdateValue ( "\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$rx/@items/_?_VAL_!_/status/@props/isLevelDetected\""  ) ; 
			__context__.SourceCodeLine = 469;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 470;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( INPUTAUDIODETECTEDCALLBACK ) ; 
			__context__.SourceCodeLine = 472;
			MAINSTR  .UpdateValue ( "\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$rx/@items/_?_VAL_!_/control/@props/mute\""  ) ; 
			__context__.SourceCodeLine = 473;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 474;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( INPUTAUDIOMUTECALLBACK ) ; 
			__context__.SourceCodeLine = 476;
			// Captures the bare output number that REFRESHINFOSFN requests, which
			// OUTPUTAVAILABLECALLBACK uses directly as an index.
			MAINSTR  .UpdateValue ( "\"DeviceObject/$output/@items/_?_VAL_!_/status/@props/isAvailable\""  ) ; 
			__context__.SourceCodeLine = 477;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 478;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( OUTPUTAVAILABLECALLBACK ) ; 
			__context__.SourceCodeLine = 480;
			// This template has two wildcards, the block name and the channel number, which
			// FINDOUTPUTINDEX reads as dataElts[0] and dataElts[1].
			MAINSTR  .UpdateValue ( "\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/status/@props/isLevelDetected\""  ) ; 
			__context__.SourceCodeLine = 481;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 482;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( OUTPUTAUDIODETECTEDCALLBACK ) ; 
			__context__.SourceCodeLine = 484;
			MAINSTR  .UpdateValue ( "\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/mute\""  ) ; 
			__context__.SourceCodeLine = 485;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 486;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( OUTPUTAUDIOMUTECALLBACK ) ; 
			__context__.SourceCodeLine = 488;
			// The value delivered for this template is the source name, which GETOUTPUTSOURCE
			// packs for OUTPUTCURRENTSOURCECALLBACK.
			MAINSTR  .UpdateValue ( "\"DeviceObject/audio/control/$device/@items/" + DEVICESTR + "/$tx/@items/_?_VAL_!_/$channel/@items/_?_VAL_!_/control/@props/source\""  ) ; 
			__context__.SourceCodeLine = 489;
			CALLBACKREGISTER . addParserTemplate ( MAINSTR.ToString() ) ; 
			__context__.SourceCodeLine = 490;
			CALLBACKREGISTER . parserFn  =  new libAnalogway.parser.CallbackRegister.CallbackFunction ( OUTPUTCURRENTSOURCECALLBACK ) ; 
			__context__.SourceCodeLine = 495;
			// The library calls this delegate to run the same full poll as the REFRESHINFOS push.
			CALLBACKREGISTER . retrieveInfoFn  =  new libAnalogway.parser.CallbackRegister.RetrieveInfosFunction ( REFRESHINFOSCALLBACK ) ; 
			__context__.SourceCodeLine = 496;
			// Registration comes last, after every template, handler and the refresh delegate have
			// been set on the register.
			libAnalogway.AnalogwayInterface . addFunctionRegister ( CALLBACKREGISTER) ; 
			
			
		}
		catch(Exception ObjectCatchHandlerException)
			{ ObjectCatchHandler(ObjectCatchHandlerException); }
		finally
			{ ObjectFinallyHandler( ); }
		return __obj__;
    }
    
	public override void LogosSimplSharpInitialize()
	{
		
		
	}
	
    /// <summary>
    /// Written by INPUTAVAILABLECALLBACK and read by REFRESHINFOSFN. It stays null until
    /// LogosSplusInitialize allocates it.
    /// </summary>
    ushort[] INPUTAVAILABLE = null;
        
    /// <summary>
    /// Slots 1..24 hold the result of each output's availability reply; slot 0 is not used.
    /// </summary>
    ushort[] OUTPUTAVAILABLE = null;
    /// <summary>
    /// Filled in FunctionMain and embedded in every audio path and template built afterwards.
    /// </summary>
    CrestronString DEVICESTR;
    SplusNVRAM _SplusNVRAM;
    
    public override void LogosSplusInitialize()
    {
        // One slot larger than the 64 inputs so that indexes 1..64 can be used directly; the same
        // applies to outputs.
        INPUTAVAILABLE  = new ushort[ 65 ];
        OUTPUTAVAILABLE  = new ushort[ 25 ];
        // A capacity of 3 characters covers device numbers 0..999.
        DEVICESTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 3, this );
        _SplusNVRAM = new SplusNVRAM( this );
        // The refresh input takes digital join 0 on its own, ahead of the mute arrays.
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        // 512 = 64 inputs x 8 channels. The other sizes follow the same rule: 192 = 24 x 8, 64 = 8
        // Dante blocks x 8, 16 = 2 MVW blocks x 8.
        INMUTEON_CMD = new InOutArray<DigitalInput>( 512, this );
        for( uint i = 0; i < 512; i++ )
        {
            // Element i + 1 gets join base + i, so element 1 maps to the array's base join. The
            // second argument passes that base to the input.
            INMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD__DigitalInput__, this );
            // Each input is also registered by its join number, which is why the bases must never
            // overlap.
            m_DigitalInputList.Add( INMUTEON_CMD__DigitalInput__ + i, INMUTEON_CMD[i+1] );
        }
        
        INMUTEOFF_CMD = new InOutArray<DigitalInput>( 512, this );
        for( uint i = 0; i < 512; i++ )
        {
            INMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( INMUTEOFF_CMD__DigitalInput__ + i, INMUTEOFF_CMD[i+1] );
        }
        
        DANTEINMUTEON_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEINMUTEON_CMD__DigitalInput__ + i, DANTEINMUTEON_CMD[i+1] );
        }
        
        DANTEINMUTEOFF_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEINMUTEOFF_CMD__DigitalInput__ + i, DANTEINMUTEOFF_CMD[i+1] );
        }
        
        OUTMUTEON_CMD = new InOutArray<DigitalInput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            OUTMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( OUTMUTEON_CMD__DigitalInput__ + i, OUTMUTEON_CMD[i+1] );
        }
        
        OUTMUTEOFF_CMD = new InOutArray<DigitalInput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            OUTMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( OUTMUTEOFF_CMD__DigitalInput__ + i, OUTMUTEOFF_CMD[i+1] );
        }
        
        DANTEOUTMUTEON_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEOUTMUTEON_CMD__DigitalInput__ + i, DANTEOUTMUTEON_CMD[i+1] );
        }
        
        DANTEOUTMUTEOFF_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEOUTMUTEOFF_CMD__DigitalInput__ + i, DANTEOUTMUTEOFF_CMD[i+1] );
        }
        
        MVWMUTEON_CMD = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWMUTEON_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MVWMUTEON_CMD__DigitalInput__ + i, MVWMUTEON_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( MVWMUTEON_CMD__DigitalInput__ + i, MVWMUTEON_CMD[i+1] );
        }
        
        MVWMUTEOFF_CMD = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWMUTEOFF_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MVWMUTEOFF_CMD__DigitalInput__ + i, MVWMUTEOFF_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( MVWMUTEOFF_CMD__DigitalInput__ + i, MVWMUTEOFF_CMD[i+1] );
        }
        
        // Takes digital output join 0, ahead of the 1-based feedback arrays.
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        INMUTEISON_FB = new InOutArray<DigitalOutput>( 512, this );
        for( uint i = 0; i < 512; i++ )
        {
            // Output constructors take only the join number, unlike the inputs, which also receive
            // the array base.
            INMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( INMUTEISON_FB__DigitalOutput__ + i, INMUTEISON_FB[i+1] );
        }
        
        DANTEINMUTEISON_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEINMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEINMUTEISON_FB__DigitalOutput__ + i, DANTEINMUTEISON_FB[i+1] );
        }
        
        OUTMUTEISON_FB = new InOutArray<DigitalOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            OUTMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTMUTEISON_FB__DigitalOutput__ + i, OUTMUTEISON_FB[i+1] );
        }
        
        DANTEOUTMUTEISON_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEOUTMUTEISON_FB__DigitalOutput__ + i, DANTEOUTMUTEISON_FB[i+1] );
        }
        
        MVWMUTEISON_FB = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWMUTEISON_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MVWMUTEISON_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( MVWMUTEISON_FB__DigitalOutput__ + i, MVWMUTEISON_FB[i+1] );
        }
        
        INAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 512, this );
        for( uint i = 0; i < 512; i++ )
        {
            INAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( INAUDIODETECTED_FB__DigitalOutput__ + i, INAUDIODETECTED_FB[i+1] );
        }
        
        DANTEINAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEINAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEINAUDIODETECTED_FB__DigitalOutput__ + i, DANTEINAUDIODETECTED_FB[i+1] );
        }
        
        OUTAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            OUTAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTAUDIODETECTED_FB__DigitalOutput__ + i, OUTAUDIODETECTED_FB[i+1] );
        }
        
        DANTEOUTAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( DANTEOUTAUDIODETECTED_FB__DigitalOutput__ + i, DANTEOUTAUDIODETECTED_FB[i+1] );
        }
        
        MVWOUTAUDIODETECTED_FB = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWOUTAUDIODETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MVWOUTAUDIODETECTED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( MVWOUTAUDIODETECTED_FB__DigitalOutput__ + i, MVWOUTAUDIODETECTED_FB[i+1] );
        }
        
        OUTSRC_CMD = new InOutArray<AnalogInput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            // Analog input joins 0..191 mirror the 192 OUTPUT transmit channels.
            OUTSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( OUTSRC_CMD__AnalogSerialInput__ + i, OUTSRC_CMD[i+1] );
        }
        
        DANTEOUTSRC_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( DANTEOUTSRC_CMD__AnalogSerialInput__ + i, DANTEOUTSRC_CMD[i+1] );
        }
        
        MVWOUTSRC_CMD = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWOUTSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( MVWOUTSRC_CMD__AnalogSerialInput__ + i, MVWOUTSRC_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MVWOUTSRC_CMD__AnalogSerialInput__ + i, MVWOUTSRC_CMD[i+1] );
        }
        
        OUTSRC_FB = new InOutArray<AnalogOutput>( 192, this );
        for( uint i = 0; i < 192; i++ )
        {
            OUTSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( OUTSRC_FB__AnalogSerialOutput__ + i, OUTSRC_FB[i+1] );
        }
        
        DANTEOUTSRC_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DANTEOUTSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( DANTEOUTSRC_FB__AnalogSerialOutput__ + i, DANTEOUTSRC_FB[i+1] );
        }
        
        MVWOUTSRC_FB = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            MVWOUTSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( MVWOUTSRC_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( MVWOUTSRC_FB__AnalogSerialOutput__ + i, MVWOUTSRC_FB[i+1] );
        }
        
        // A one-element string array at join 272, after the last analog output.
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        // Parameter join 10, independent of the signal numbering spaces.
        DEVICENUMBER = new Crestron.Logos.SplusObjects.UShortParameter( DEVICENUMBER__Parameter__, this );
        m_ParameterList.Add( DEVICENUMBER__Parameter__, DEVICENUMBER );
        
        
        // Only presses are handled. Releases and level changes on the mute inputs trigger nothing.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        // Every element of an array gets the same handler, which relies on
        // GetLastModifiedArrayIndex to find which element changed.
        for( uint i = 0; i < 192; i++ )
            OUTSRC_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTSRC_CMD_OnChange_1, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTSRC_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( DANTEOUTSRC_CMD_OnChange_2, false ) );
            
        for( uint i = 0; i < 16; i++ )
            MVWOUTSRC_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MVWOUTSRC_CMD_OnChange_3, false ) );
            
        for( uint i = 0; i < 192; i++ )
            OUTMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTMUTEON_CMD_OnPush_4, false ) );
            
        for( uint i = 0; i < 192; i++ )
            OUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTMUTEOFF_CMD_OnPush_5, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUTMUTEON_CMD_OnPush_6, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEOUTMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUTMUTEOFF_CMD_OnPush_7, false ) );
            
        for( uint i = 0; i < 16; i++ )
            MVWMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MVWMUTEON_CMD_OnPush_8, false ) );
            
        for( uint i = 0; i < 16; i++ )
            MVWMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MVWMUTEOFF_CMD_OnPush_9, false ) );
            
        for( uint i = 0; i < 512; i++ )
            INMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INMUTEON_CMD_OnPush_10, false ) );
            
        for( uint i = 0; i < 512; i++ )
            INMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INMUTEOFF_CMD_OnPush_11, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEINMUTEON_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEINMUTEON_CMD_OnPush_12, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DANTEINMUTEOFF_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEINMUTEOFF_CMD_OnPush_13, false ) );
            
        
        // The NVRAM structure declares no members, so this registers an empty attribute list.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Only forwards the instance name, reference and string encoding; all joins are built in
    /// LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_AUDIO_V5_0 ( string InstanceName,  string ReferenceID,  Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base ( InstanceName, ReferenceID, nEncodingType )
    {
    }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    
    /// <summary>
    /// Returns 1 or 0 instead of bool, for callers that work with integer truth values.
    /// </summary>
    public int IsNull (  object obj )
    {
    // Returns 1 only for a null reference and 0 for any object.
    return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// Wrappers that turn the platform's bool results into 1 or 0 integers for integer-based
    /// callers.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        /// <summary>
        /// Passes the timeout through unchanged and returns 1 when the base Wait returns true,
        /// otherwise 0.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        /// <summary>
        /// Returns 1 when the base WaitForMutex returns true, otherwise 0.
        /// </summary>
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }
     

}
}
