/*
 * Snaps a named picture's horizontal chart position to whole pages of ModVal pixels after a
 * second-button drag, a touch swipe or a timed animation, and mirrors the current page into a
 * variable. The host forwards pointer and gesture events here. PointerDown records where a gesture
 * starts. PointerUp, or a gesture END, turns the distance travelled into a page-aligned position.
 * Every computed position goes through GlobalPos, which also writes the page number to XVar.
 * AnimateSwipe instead moves GlobalPos toward a target in ten timer ticks.
 */
using System;
using System.Runtime.InteropServices;
using System.Timers;
namespace ProjectAddin {
    class SwipeManagment {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetCursorPos(out POINT lpPoint);

        string pictureName = "";
        System.Timers.Timer t = new System.Timers.Timer();
        /// <summary>
        /// Page width in pixels. The constructor replaces this default with pScreenSize, and every
        /// snap rounds to a multiple of it.
        /// </summary>
        int ModVal = 520;
        int InterValTime = 10;
        /// <summary>
        /// lX from the latest PointerDown on the picture; the touch path uses it as the position
        /// the swipe is measured against.
        /// </summary>
        int SaveLx = 0;
        int TouchStart = 0;
        


        /// <summary>
        /// The picture is looked up by name on every read, so the timer sees null once it can't be
        /// found. Any lookup error also becomes null.
        /// </summary>
        zenOn.IDynPicture currentPic { get { try { return project.DynPictures().Item(pictureName); } catch { return null; } } }
        int end = 0;
        int start = 0;
        Boolean secondButtonDown = false;
        int lifeTime = 0;
        int stepSize = 0;

        ThisProject project = null;
        zenOn.IVariable XVar = null;

        int globalPos = 0;
        /// <summary>
        /// Writes a 1-based page number to XVar. With ModVal 520, a position of 0 gives 1 and 1040
        /// gives 3, while 600 rounds up to 3. Errors, including a missing XVar, only go to debug
        /// output.
        /// </summary>
        private int GlobalPos { get { return globalPos; } set { globalPos = value;
            try {
                XVar.Value = 1 + Math.Ceiling(((double)globalPos) / ModVal);
            } catch (Exception e) {
                System.Diagnostics.Debug.Print(e.Message);
            }
        } }
        
        public SwipeManagment(ThisProject pProject,String pPictureName,String pXVariable,int pScreenSize) {
            pictureName = pPictureName;
            project = pProject;
            ModVal = pScreenSize;
            try {
                XVar = project.Variables().Item(pXVariable);
            } catch (Exception e) {
                System.Diagnostics.Debug.Print(e.Message);
            }
        }
        public void PointerDown(zenOn.IDynPicture obDynPicture, zenOn.IElement obElement, Boolean bFirstButton, Boolean bSecondButton, int lX) {
            if (obDynPicture.Name == pictureName) {
                // Mouse down event
                if (bSecondButton) {
                    // This is the screen cursor X from GetCursorPos, not lX. PointerUp reads the
                    // cursor the same way, so both ends of the drag use the same coordinates.
                    start = GetCursorPosition().X;
                    secondButtonDown = true;
                }
                SaveLx = lX;
            }
        }

        public void PointerUp(zenOn.IDynPicture obDynPicture, zenOn.IElement obElement, Boolean bFirstButton, Boolean bSecondButton, int lX) {
            if (obDynPicture.Name == pictureName) {
                end = GetCursorPosition().X;
                // The picture snaps only on the release that follows a second-button press. The
                // reset below runs for every PointerUp on the picture.
                if (!bSecondButton) {
                    if (secondButtonDown) {
                        int newLX = calculateEndPosition(end - start, lX);
                        obDynPicture.SetZoomAndPos(0.0f, 0.0f, 0, 0, 0, newLX, 0, (int)zenOn.ESetPosPrm.zenPpmSetChartPosition);
                    }
                }
                secondButtonDown = false;
                start = 0;
                end = 0;
            }
        }

        
        public void PictureGesture(zenOn.IDynPicture obDynPicture, Object interactionContext ) {

            if (obDynPicture.Name == pictureName) {
                object[] input = (object[])interactionContext;
                try {
                    // BEGIN is compared with ==, and END with INERTIA masked off, so a flag word that
                    // joins them with other bits, such as CANCEL, matches neither.
                    if (System.Convert.ToUInt32(input[1]) == (uint)InteractionFlags.BEGIN) {
                        // input[3] is kept as the touch X at BEGIN, and END subtracts it to get
                        // the swipe offset.
                        TouchStart = System.Convert.ToInt32(input[3]);
                    }

                    if ((System.Convert.ToUInt32(input[1]) & ~(uint)InteractionFlags.INERTIA) == (uint)InteractionFlags.END) {
                        int newLX = calculateTouchEndPosition(System.Convert.ToInt32(input[3]) - TouchStart, SaveLx);
                        obDynPicture.SetZoomAndPos(0.0f, 0.0f, 0, 0, 0, newLX, 0, (int)zenOn.ESetPosPrm.zenPpmSetChartPosition);
                    }
                } catch (Exception exp) {
                    System.Diagnostics.Debug.Print(exp.Message);
                }
            }
        }

        private int calculateEndPosition (int offset, int lX){
            int endLX = 0;
            // With ModVal 520 and lX 600, an offset of 300 exceeds 260. lX then becomes 80, rounds
            // up to 520 and drops to 0, the previous page. An offset of -300 gives
            // 520*ceil(600/520)=1040, the next page. An offset of 100 floors to 520.
            if (Math.Abs(offset) > ModVal / 2) {
                if (offset > 0) {
                    lX -= ModVal;
                }
                endLX = ModVal * (int)Math.Ceiling(((double)lX) / ModVal);
                if (offset > 0) {
                    endLX -= ModVal;
                }

            }  else {
                endLX = ModVal * (int)Math.Floor(((double)lX) / ModVal);
            }
            GlobalPos = endLX;
            return endLX;
        }

        private int calculateTouchEndPosition(int offset, int lX) {
            int restLX = (lX - offset);
            // The size of the offset decides, whichever way the swipe went.
            int touchOffset = Math.Abs(offset) % ModVal;
            // With ModVal 520, lX 600 and offset 300, restLX and touchOffset are both 300, which
            // is over 260, so the floor gives 0. With offset 100, restLX is 500 and touchOffset is
            // 100, so the ceiling gives 520. Because of the modulo, an offset of 600 counts as 80.
            int endLX = 0;
            if (touchOffset > ModVal/2) {
                if (offset > 0) {
                    endLX = ModVal * (int)Math.Floor(((double)restLX) / ModVal);
                } else {
                    endLX = ModVal * (int)Math.Ceiling(((double)restLX) / ModVal);
                }
            } else {

                if (offset > 0) {
                    endLX = ModVal * (int)Math.Ceiling(((double)restLX) / ModVal);
                } else {
                    endLX = ModVal * (int)Math.Floor(((double)restLX) / ModVal);
                }
            }
            GlobalPos = endLX;
            return endLX;
        }


        /// <summary>
        /// Sequential layout matches the two-int point that GetCursorPos fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
		public struct POINT {
            public int X;
            public int Y;
        }

        /// <summary>
        /// Returns the cursor position in screen coordinates.
        /// </summary>
        public static POINT GetCursorPosition() {
            POINT lpPoint;
            GetCursorPos(out lpPoint);
            return lpPoint;
        }
        int SwipeEnd = 0;
        public void AnimateSwipe(int pPosition) {
            if (currentPic != null) {
                if (t != null) {
                    // Disposing the old timer before replacing t lets a new call cut short a
                    // running animation.
                    t.Dispose();
                }
                t = new System.Timers.Timer();
                t.Interval = InterValTime;
                t.Elapsed += t_Elapsed;
                lifeTime = 10;
                // This is integer division. From 0 to 1555 the step is 155, so ten ticks reach
                // 1550 and the last tick sets SwipeEnd exactly.
                stepSize = (pPosition - GlobalPos) / 10;
                SwipeEnd = pPosition;
                t.Start();
            }
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, so the picture calls run off the
        /// thread that handles the pointer events. Ticks run one at a time, and those of a replaced
        /// or finished timer do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void t_Elapsed(object sender, ElapsedEventArgs e) {
            // The lifeTime check drops ticks already queued after the tenth one.
            if (sender != t || lifeTime <= 0) {
                return;
            }
            lifeTime--;
            GlobalPos = GlobalPos + stepSize;
            System.Diagnostics.Debug.Print(stepSize.ToString());
            if (lifeTime <= 0) {
                zenOn.IDynPicture endPic = currentPic;
                if (endPic != null) {
                    endPic.SetZoomAndPos(0.0f, 0.0f, 0, 0, 0, SwipeEnd, 0, (int)zenOn.ESetPosPrm.zenPpmSetChartPosition);
                }
                

                System.Diagnostics.Debug.Print(GlobalPos.ToString());
                System.Diagnostics.Debug.Print(SwipeEnd.ToString());
                // Setting GlobalPos to the target absorbs the remainder lost in stepSize and
                // writes the final page to XVar. The call below then repeats the same position.
                GlobalPos = SwipeEnd;
                t.Dispose();
            }
            if (currentPic != null) {
                currentPic.SetZoomAndPos(0.0f, 0.0f, 0, 0, 0, GlobalPos , 0, (int)zenOn.ESetPosPrm.zenPpmSetChartPosition);
            }
        }
    }
}
