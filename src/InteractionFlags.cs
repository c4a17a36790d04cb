using System;

namespace ProjectAddin {
    /// <summary>
    /// The members carry hex values and are used as plain codes in the gesture handler rather than
    /// as masks.
    /// </summary>
    [Flags]
    enum InteractionFlags : uint {
        NONE = 0x00000000,  //!< There is no interaction.
        BEGIN = 0x00000001,  //!< An interaction has started.
        END = 0x0000000A,  //!< The interaction is ending.
        CANCEL = 0x00000004,  //!< The interaction has been canceled and the client should undo any results of the current interaction.
        INERTIA = 0x00000008,  //!< Inertia processing for the current interaction has begun.
        MAX = 0xFFFFFFFF,  //!< A mask for the entirety of the INTERACTION_FLAGS type.
    }
}
