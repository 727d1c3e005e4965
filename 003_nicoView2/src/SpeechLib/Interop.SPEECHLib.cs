/*
 * Declares the part of the Windows speech automation library that the program calls: a voice that
 * speaks text, pauses, reports whether it is still speaking and lists installed voices, where each
 * voice token yields a description and named attributes. Calls start at ISpeechVoice. GetVoices
 * returns an ISpeechObjectTokens collection, and Item or a foreach over it yields SpObjectToken
 * values that can be read and assigned back through Voice. Every type carries TypeIdentifier, so
 * these local declarations are matched to the same COM types by GUID, or by library scope and name
 * for the enums.
 */
namespace SpeechLib
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("C74A3ADC-B727-4500-A84A-B526721C8B8C")]
    [global::System.Runtime.InteropServices.TypeIdentifier()]
    public interface ISpeechObjectToken
    {
        /// <summary>
        /// Reserves three vtable slots ahead of GetDescription. With no InterfaceType attribute the
        /// interface is treated as dual, so early-bound calls go through the vtable, and each gap's
        /// count must keep the next member at its real slot.
        /// </summary>
        void _VtblGap1_3();

        /// <summary>
        /// Only the members this program calls are declared (a _VtblGap holds the slots of the others); each DispId has to match the type
        /// library's dispatch id, because the call is bound by that id and not by its name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDescription([System.Runtime.InteropServices.In()] int Locale = 0);

        /// <summary>
        /// One reserved slot lies between GetDescription and GetAttribute.
        /// </summary>
        void _VtblGap2_1();

        /// <summary>
        /// Looks up one attribute of the token by its name and returns the attribute's value as a
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAttribute([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AttributeName);
    }

    /// <summary>
    /// The SpObjectToken coclass seen through its default interface ISpeechObjectToken, whose GUID it shares.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("C74A3ADC-B727-4500-A84A-B526721C8B8C")]
    [global::System.Runtime.InteropServices.TypeIdentifier()]
    public interface SpObjectToken : ISpeechObjectToken
    {
    }
    /// <summary>
    /// DefaultMember marks Item as the member used when the collection is accessed without naming a
    /// member.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("9285B776-2E7B-4BC0-B53E-580EB6FA967F")]
    [global::System.Runtime.InteropServices.TypeIdentifier()]
    [global::System.Reflection.DefaultMember("Item")]
    public interface ISpeechObjectTokens : System.Collections.IEnumerable
    {
        /// <summary>
        /// Reserves the single slot that comes before Item.
        /// </summary>
        void _VtblGap1_1();

        /// <summary>
        /// Returns the token at the given position. DispId 0 is the default-value id, which agrees
        /// with the DefaultMember attribute above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SpObjectToken Item([System.Runtime.InteropServices.In()] int Index);

        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, so foreach can walk the tokens, and new hides the
        /// inherited IEnumerable.GetEnumerator behind this marshaled one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("269316D8-57BD-11D2-9EEE-00C04F797396")]
    [global::System.Runtime.InteropServices.TypeIdentifier()]

    public interface ISpeechVoice
    {
        /// <summary>
        /// Returns a status object whose RunningState tells whether the voice is still speaking or
        /// has finished.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        ISpeechVoiceStatus Status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]

            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Voice has a getter and a setter, and each accessor fills its own vtable slot, so the
        /// gaps below count slots, not properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        SpObjectToken Voice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]

            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reserves four slots between the Voice setter and the Rate getter.
        /// </summary>
        void _VtblGap1_4();

        [global::System.Runtime.InteropServices.DispId(5)]
        int Rate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [global::System.Runtime.InteropServices.DispId(6)]
        int Volume
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Ten reserved slots lie between the Volume setter and Speak.
        /// </summary>
        void _VtblGap2_10();

        /// <summary>
        /// Speaks Text with Flags, which may be several SpeechVoiceSpeakFlags values combined with
        /// OR, and returns the stream number the voice assigns to this request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(12)]
        int Speak([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In()] SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault);

        /// <summary>
        /// One reserved slot separates Speak from Pause.
        /// </summary>
        void _VtblGap3_1();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        void Pause();

        /// <summary>
        /// Two reserved slots separate Pause from GetVoices.
        /// </summary>
        void _VtblGap4_2();

        /// <summary>
        /// Returns the installed voices that match the two attribute filter strings as a token
        /// collection. Any item in it can be assigned to Voice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(17)]

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISpeechObjectTokens GetVoices([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RequiredAttributes = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionalAttributes = "");
    }

    /// <summary>
    /// Only RunningState is declared here, after three reserved slots.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("8BE47B07-57F6-11D2-9EEE-00C04F797396")]
    [global::System.Runtime.InteropServices.TypeIdentifier()]
    public interface ISpeechVoiceStatus
    {
        void _VtblGap1_3();

        [global::System.Runtime.InteropServices.DispId(4)]
        SpeechRunState RunningState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
        }
    }

    /// <summary>
    /// For an enum, TypeIdentifier takes the library's scope GUID and the type's full name instead
    /// of an interface GUID, and equivalence is matched on that pair.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechRunState")]
    public enum SpeechRunState
    {
        /// <summary>
        /// Numbering starts at 1, so SRSEIsSpeaking is implicitly 2 and no member has the value 0.
        /// </summary>
        SRSEDone = 1,
        SRSEIsSpeaking,
    }

    /// <summary>
    /// Each single option is a distinct power of two, so options can be combined with bitwise OR
    /// and tested with AND.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechVoiceSpeakFlags")]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFIsFilename = 4,
        SVSFIsXML = 8,
        SVSFIsNotXML = 16,
        SVSFPersistXML = 32,
        SVSFNLPSpeakPunc = 64,
        SVSFParseSapi = 128,
        SVSFParseSsml = 256,
        /// <summary>
        /// Has the same value 0 as SVSFDefault, so passing it is the same as passing no flags.
        /// </summary>
        SVSFParseAutodetect = 0,
        SVSFNLPMask = 64,
        /// <summary>
        /// Groups the parse bits: 384 is 128 + 256, which covers SVSFParseSapi and SVSFParseSsml.
        /// SVSFNLPMask covers only the 64 bit.
        /// </summary>
        SVSFParseMask = 384,
        /// <summary>
        /// 511 sets all nine low bits, from 1 through 256, which covers every defined option.
        /// </summary>
        SVSFVoiceMask = 511,
        /// <summary>
        /// -512 equals ~511, so it selects every bit above the defined options.
        /// </summary>
        SVSFUnusedFlags = -512,
    }
}
