/*
 * Holds two rectangles as structure members: width, height, top and left for a PRV set and for a
 * PRG set. Every value is a signed 16-bit short, so each one must lie between -32768 and 32767.
 */
namespace UserModule_LIVEPREMIER_SCREENAUX_V5_0
{
    using Crestron.SimplSharp;
    using Crestron.SimplSharpPro;
    using Crestron.SimplSharpPro.CrestronThread;
    using Crestron.SimplSharpPro.Diagnostics;
    using Crestron.SimplSharpPro.EthernetCommunication;
    using Crestron.SimplSharpPro.UI;
    using Crestron.Logos.SplusObjects;

    /// <summary>
    /// The fields carry attribute indexes 0 through 7 in declaration order: the PRV members first,
    /// then the PRG members in the same width, height, top, left sequence.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class STPOSDIM : SplusStructureBase 
    {
        [SplusStructAttribute(0, false, false)]
        public short PRVWIDTH;
        
        [SplusStructAttribute(1, false, false)]
        public short PRVHEIGHT;
        
        [SplusStructAttribute(2, false, false)]
        public short PRVTOP;
        
        [SplusStructAttribute(3, false, false)]
        public short PRVLEFT;
        
        [SplusStructAttribute(4, false, false)]
        public short PRGWIDTH;
        
        [SplusStructAttribute(5, false, false)]
        public short PRGHEIGHT;
        
        [SplusStructAttribute(6, false, false)]
        public short PRGTOP;
        
        [SplusStructAttribute(7, false, false)]
        public short PRGLEFT;
        
        
        /// <summary>
        /// Adds no setup of its own; the caller object and the volatility flag go straight to the
        /// base constructor.
        /// </summary>
        public STPOSDIM( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
        }
        
    }
    
}
