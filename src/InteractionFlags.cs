using System;

namespace ProjectAddin {
    /// <summary>
    /// The bits of an interaction's flag word; an interaction that ends with inertia carries END
    /// and INERTIA together.
    /// </summary>
    [Flags]
    enum InteractionFlags : uint {
        NONE = 0x00000000,  //!< There is no interaction.
        BEGIN = 0x00000001,  //!< An interaction has started.
        END = 0x00000002,  //!< The interaction is ending.
        CANCEL = 0x00000004,  //!< The interaction has been canceled and the client should undo any results of the current interaction.
        INERTIA = 0x00000008,  //!< Inertia processing for the current interaction has begun.
        MAX = 0xFFFFFFFF,  //!< A mask for the entirety of the INTERACTION_FLAGS type.
    }
}
