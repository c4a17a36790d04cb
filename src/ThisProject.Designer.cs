namespace ProjectAddin
{
    
    
    [global::System.AddIn.AddIn("ThisProject", Version = "1.0", Publisher = "", Description = "")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Applications.ProgrammingModel.dll", "9.0.0.0")]
    public sealed partial class ThisProject : zenOn.ProjectEntryPoint, global::Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        
        private global::System.EventHandler _startup;
        
        private global::System.EventHandler _shutdown;
        
        public event global::System.EventHandler Startup
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._startup = ((global::System.EventHandler)(global::System.Delegate.Combine(this._startup, value)));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._startup = ((global::System.EventHandler)(global::System.Delegate.Remove(this._startup, value)));
            }
        }
        
        public event global::System.EventHandler Shutdown
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._shutdown = ((global::System.EventHandler)(global::System.Delegate.Combine(this._shutdown, value)));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._shutdown = ((global::System.EventHandler)(global::System.Delegate.Remove(this._shutdown, value)));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void OnStartup()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            base.FinishInitialization();
            this.OnStartup();
            this.InternalStartup();
            global::System.EventHandler _startupCopy = this._startup;
            if ((_startupCopy != null))
            {
                _startupCopy(this, new global::System.EventArgs());
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            global::System.EventHandler _shutdownCopy = this._shutdown;
            if ((_shutdownCopy != null))
            {
                _shutdownCopy(this, new global::System.EventArgs());
            }
            base.OnShutdown();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override string PrimaryCookie
        {
            get
            {
                return "18630eea-375b-46ad-b9b2-f351beb954a2";
            }
        }

        private void ThisProject_Startup(object sender, global::System.EventArgs e)
        {
            this.Active += new zenOn.ActiveEventHandler(this.ThisProject_Active);
            this.Inactive += new zenOn.InactiveEventHandler(this.ThisProject_Inactive);
        }

        private void ThisProject_Shutdown(object sender, global::System.EventArgs e)
        {
            this.Active -= new zenOn.ActiveEventHandler(this.ThisProject_Active);
            this.Inactive -= new zenOn.InactiveEventHandler(this.ThisProject_Inactive);
        }

        private void FreeObjects()
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        private zenOn.IDynPictures zDynPictures = null;


        private void ThisProject_Active() {
            this.zDynPictures = this.DynPictures();
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerDown += new zenOn.PointerDownEventHandler(this.zDynPictures_PointerDown);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerUpdate += new zenOn.PointerUpdateEventHandler(this.zDynPictures_PointerUpdate);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerUp += new zenOn.PointerUpEventHandler(this.zDynPictures_PointerUp);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).Open += new zenOn.DDynPicturesEvents_OpenEventHandler(this.zDynPictures_Open);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).Close += new zenOn.DDynPicturesEvents_CloseEventHandler(this.zDynPictures_Close);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PictureGesture += new zenOn.PictureGestureEventHandler(this.zDynPictures_PictureGesture);
        }

        public int gridElementSize = 100;
        private zenOn.IElement lastElement = null;
        private void zDynPictures_Open(zenOn.IDynPicture obDynPicture) {
            if (obDynPicture.Name.Equals("BASLogin") || obDynPicture.Name.Equals("BASSettings")) {
                this.DynPictures().Item("BASAnimation").BringToTop();
                if (lastElement != null) {
                    this.DynPictures().Item("BASAnimation").Move(lastElement.Left + 140, lastElement.Top + 26, lastElement.Right - lastElement.Left, lastElement.Bottom - lastElement.Top);
                }
                System.Diagnostics.Debug.Print(obDynPicture.Left + " " + obDynPicture.Top);
                DynPictures().Item("BASAnimation").Hide = true;

                obDynPicture.BringToTop();
            }

            if (obDynPicture.Name == SwipePicture) {
                swManagment = new SwipeManagment(this, SwipePicture, SwipeXVAR, 1718);
            }
        }

        private void zDynPictures_Close(zenOn.IDynPicture obDynPicture) {
        }

        private SwipeManagment swManagment = null;
        private void zDynPictures_PictureGesture(zenOn.IDynPicture obDynPicture, object interactionContextOutput) {
            if (swManagment != null) {
                swManagment.PictureGesture(obDynPicture, interactionContextOutput);
            }
        }

        private void zDynPictures_PointerUp(zenOn.IDynPicture obDynPicture, zenOn.IElement obElement, object vPointerId, bool bIsCanceled, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY) {


            if (swManagment != null) {
                swManagment.PointerUp(obDynPicture, obElement, bFirstButton, bSecondButton, lX);
            }
        }

        private void zDynPictures_PointerUpdate(zenOn.IDynPicture obDynPicture, zenOn.IElement obElement, object vPointerId, bool bNew, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY) {
        }

        private void zDynPictures_PointerDown(zenOn.IDynPicture obDynPicture, zenOn.IElement obElement, object vPointerId, bool bNew, bool bInRange, bool bInContact, bool bPrimary, bool bFirstButton, bool bSecondButton, bool bThirdButton, bool bFourthButton, bool bFifthButton, int lX, int lY) {
            if (obElement != null) {
                lastElement = obElement;
            }

            if (swManagment != null) {
                swManagment.PointerDown(obDynPicture, obElement, bFirstButton, bSecondButton, lX);
            }
        }

        private void ThisProject_Inactive() {
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerDown -= new zenOn.PointerDownEventHandler(this.zDynPictures_PointerDown);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerUpdate -= new zenOn.PointerUpdateEventHandler(this.zDynPictures_PointerUpdate);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PointerUp -= new zenOn.PointerUpEventHandler(this.zDynPictures_PointerUp);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).Open -= new zenOn.DDynPicturesEvents_OpenEventHandler(this.zDynPictures_Open);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).Close -= new zenOn.DDynPicturesEvents_CloseEventHandler(this.zDynPictures_Close);
            ((zenOn.DDynPicturesEvents)(this.zDynPictures)).PictureGesture -= new zenOn.PictureGestureEventHandler(this.zDynPictures_PictureGesture);
            this.zDynPictures = null;
            this.FreeObjects();
        }


        public void Macro_SwipePos1() {
            if (swManagment != null) {
                swManagment.AnimateSwipe(0);
            }
        }


        public void Macro_SwipePos2() {
            if (swManagment != null) {
                swManagment.AnimateSwipe(this.swipeWidth);
            }
        }

        public void Macro_SwipePos3() {
            if (swManagment != null) {
                swManagment.AnimateSwipe(2 * this.swipeWidth);
            }
        }
        public void Macro_SwipePos4() {
            if (swManagment != null) {
                swManagment.AnimateSwipe(3 * this.swipeWidth);
            }
        }
        public void Macro_SwipePos5() {
            if (swManagment != null) {
                swManagment.AnimateSwipe(4 * this.swipeWidth);
            }
        }


        private string SwipePicture = "Home3_Ribbon";
        private int swipeWidth = 520;
        private string SwipeXVAR = "XVAR";

        #region VSTA generated code

        private void InternalStartup() {
            this.Startup += new global::System.EventHandler(this.ThisProject_Startup);
            this.Shutdown += new global::System.EventHandler(this.ThisProject_Shutdown);
        }

        #endregion
    }
}
