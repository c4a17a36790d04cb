// Stand-in for the HMI runtime's automation API (namespace zenOn): the pictures open now, with their
// bounds, z-order and position kept in memory, and the picture events. The runtime's own part is
// OpenPicture, ClosePicture and the Raise methods.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace zenOn {
    public delegate void PointerDownEventHandler(IDynPicture obDynPicture, IElement obElement, object vPointerId, bool bNew, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY);
    public delegate void PointerUpdateEventHandler(IDynPicture obDynPicture, IElement obElement, object vPointerId, bool bNew, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY);
    public delegate void PointerUpEventHandler(IDynPicture obDynPicture, IElement obElement, object vPointerId, bool bIsCanceled, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY);
    public delegate void DDynPicturesEvents_OpenEventHandler(IDynPicture obDynPicture);
    public delegate void DDynPicturesEvents_CloseEventHandler(IDynPicture obDynPicture);
    public delegate void PictureGestureEventHandler(IDynPicture obDynPicture, object interactionContextOutput);

    public enum ESetPosPrm {
        zenPpmSetChartPosition = 1
    }

    public interface IDynPictures {
        IDynPicture Item(string name);
    }

    public interface DDynPicturesEvents {
        event PointerDownEventHandler PointerDown;
        event PointerUpdateEventHandler PointerUpdate;
        event PointerUpEventHandler PointerUp;
        event DDynPicturesEvents_OpenEventHandler Open;
        event DDynPicturesEvents_CloseEventHandler Close;
        event PictureGestureEventHandler PictureGesture;
    }

    public interface IDynPicture {
        string Name { get; }
        int Left { get; }
        int Top { get; }
        bool Hide { get; set; }
        void BringToTop();
        void Move(int left, int top, int width, int height);
        void SetZoomAndPos(float zoomX, float zoomY, int zoomCenterX, int zoomCenterY, int zoomMode, int positionX, int positionY, int parameter);
    }

    public interface IElement {
        int Left { get; }
        int Top { get; }
        int Right { get; }
        int Bottom { get; }
    }

    public class Element : IElement {
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        public Element(int left, int top, int right, int bottom) {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    public class DynPicture : IDynPicture {
        private readonly DynPictureList openPictures;

        public string Name { get; private set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool Hide { get; set; }
        /// <summary>
        /// The horizontal position that SetZoomAndPos sets with zenPpmSetChartPosition.
        /// </summary>
        public int Position { get; private set; }

        internal DynPicture(DynPictureList openPictures, string name) {
            this.openPictures = openPictures;
            Name = name;
        }

        public void BringToTop() {
            openPictures.Remove(this);
            openPictures.Insert(0, this);
        }

        public void Move(int left, int top, int width, int height) {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public void SetZoomAndPos(float zoomX, float zoomY, int zoomCenterX, int zoomCenterY, int zoomMode, int positionX, int positionY, int parameter) {
            if (parameter == (int)ESetPosPrm.zenPpmSetChartPosition) {
                Position = positionX;
            }
        }
    }

    /// <summary>
    /// The pictures open now, the top one first.
    /// </summary>
    public class DynPictureList : List<DynPicture>, IDynPictures, DDynPicturesEvents {
        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        public event PointerDownEventHandler PointerDown;
        public event PointerUpdateEventHandler PointerUpdate;
        public event PointerUpEventHandler PointerUp;
        public event DDynPicturesEvents_OpenEventHandler Open;
        public event DDynPicturesEvents_CloseEventHandler Close;
        public event PictureGestureEventHandler PictureGesture;

        public IDynPicture Item(string name) {
            DynPicture picture = Find(p => p.Name == name);
            if (picture == null) {
                throw new KeyNotFoundException("Picture " + name + " is not open.");
            }
            return picture;
        }

        public DynPicture OpenPicture(string name) {
            DynPicture picture = new DynPicture(this, name);
            Insert(0, picture);
            Open?.Invoke(picture);
            return picture;
        }

        public void ClosePicture(string name) {
            IDynPicture picture = Item(name);
            Remove((DynPicture)picture);
            Close?.Invoke(picture);
        }

        /// <summary>
        /// A press at screen X, where the cursor is moved first, and at picture X lX.
        /// </summary>
        public void RaisePointerDown(string name, int screenX, int lX, bool firstButton, bool secondButton, IElement element) {
            IDynPicture picture = Item(name);
            SetCursorPos(screenX, 0);
            PointerDown?.Invoke(picture, element, 1, true, true, true, true, firstButton, secondButton, false, false, false, lX, 0);
        }

        /// <summary>
        /// A release at screen X and picture X lX; the buttons given are those still held.
        /// </summary>
        public void RaisePointerUp(string name, int screenX, int lX, bool firstButton, bool secondButton) {
            IDynPicture picture = Item(name);
            SetCursorPos(screenX, 0);
            PointerUp?.Invoke(picture, null, 1, false, true, false, true, firstButton, secondButton, false, false, false, lX, 0);
        }

        /// <summary>
        /// The interaction context holds the interaction flag word at index 1 and X at index 3.
        /// </summary>
        public void RaisePictureGesture(string name, uint flags, int x) {
            IDynPicture picture = Item(name);
            PictureGesture?.Invoke(picture, new object[] { null, flags, null, x });
        }
    }
}
