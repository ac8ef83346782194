/*
 * Groups a preview string and a program string into one S+ structure, and the constructor creates
 * both as ANSI strings.
 */
namespace UserModule_LIVEPREMIER_PRESETS_V5_0
{
    using Crestron.Logos.SplusObjects;


    [SplusStructAttribute(-1, true, false)]
    public class STTBAR : SplusStructureBase
    {

    [SplusStructAttribute(0, false, false)]
    public CrestronString PREVIEW;
    [SplusStructAttribute(1, false, false)]
    public CrestronString PROGRAM;

    /// <summary>
    /// The base constructor runs first, so Owner is already set when each string is created with
    /// size 1 and tied to it.
    /// </summary>
    public STTBAR( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ){ PREVIEW  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 1, Owner ); PROGRAM  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingANSI, 1, Owner ); }

    }
}
