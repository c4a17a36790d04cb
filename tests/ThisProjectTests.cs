/*
 * Checks what ThisProject's handlers leave behind: the bounds and visibility of BASAnimation, the
 * ribbon picture's Position, and the value of XVAR. xUnit builds a new instance per test, so each
 * test starts with a freshly started and activated project, an empty picture list and XVAR unset
 * (null). Pointer and gesture events name their picture, which lets tests check that other
 * pictures are ignored.
 */
using System.Threading;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ProjectAddin;
using Xunit;
using zenOn;

/// <summary>
/// Drives ThisProject the way the runtime does: started through IEntryPoint, activated, and fed
/// picture events and macro calls through the stand-in runtime.
/// </summary>
public class ThisProjectTests {
    const string Ribbon = "Home3_Ribbon";
    /// <summary>
    /// Bits of the gesture flag word, combined with | in the tests.
    /// </summary>
    const uint Begin = 0x1, End = 0x2, Cancel = 0x4, Inertia = 0x8;

    readonly ThisProject project = new ThisProject();
    readonly DynPictureList pictures;
    readonly Variable xvar;

    public ThisProjectTests() {
        ((IEntryPoint)project).FinishInitialization();
        pictures = (DynPictureList)project.DynPictures();
        xvar = ((VariableList)project.Variables()).Define("XVAR");
        project.RaiseActive();
    }

    /// <summary>
    /// Opens the popup last, so it starts at index 0. Each call opens a new BASAnimation even if
    /// earlier ones are still in the list.
    /// </summary>
    DynPicture OpenPopupAfterPress(string popup) {
        DynPicture animation = pictures.OpenPicture("BASAnimation");
        pictures.OpenPicture("Home");
        pictures.RaisePointerDown("Home", 0, 0, true, false, new Element(10, 20, 110, 70));
        pictures.OpenPicture(popup);
        return animation;
    }

    [Fact]
    public void ReactsToPictureEventsOnlyWhileActive() {
        Assert.True(OpenPopupAfterPress("BASLogin").Hide);

        project.RaiseInactive();
        DynPicture animation = OpenPopupAfterPress("BASSettings");
        Assert.False(animation.Hide);

        ((IEntryPoint)project).OnShutdown();
        project.RaiseActive();
        animation = OpenPopupAfterPress("BASSettings");
        Assert.False(animation.Hide);
    }

    [Theory]
    [InlineData("BASLogin", true)]
    [InlineData("BASSettings", true)]
    [InlineData("Alarms", false)]
    public void PopupPutsAnimationOverPressedElement(string popup, bool moved) {
        DynPicture animation = OpenPopupAfterPress(popup);

        // The moved bounds keep the element's size, 110 - 10 = 100 by 70 - 20 = 50, and lie 140
        // right of and 26 below its top-left corner; Alarms leaves the animation at zero bounds.
        Assert.Equal(moved ? new[] { 150, 46, 100, 50 } : new[] { 0, 0, 0, 0 },
            new[] { animation.Left, animation.Top, animation.Width, animation.Height });
        Assert.Equal(moved, animation.Hide);
        // The popup must stay the top picture, whatever is done to the animation.
        Assert.Equal(popup, pictures[0].Name);
    }

    [Fact]
    public void PopupBeforeAnyPressHidesAnimationWhereItIs() {
        DynPicture animation = pictures.OpenPicture("BASAnimation");
        pictures.OpenPicture("BASLogin");

        // Without a preceding press, the animation is expected to be hidden but left at zero
        // bounds.
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { animation.Left, animation.Top, animation.Width, animation.Height });
        Assert.True(animation.Hide);
        Assert.Equal("BASLogin", pictures[0].Name);
    }

    [Theory]
    [InlineData(-1200, 700, 1718, 2.0)]
    [InlineData(1200, 2500, 0, 1.0)]
    [InlineData(-1200, 2500, 3436, 3.0)]
    [InlineData(400, 2500, 1718, 2.0)]
    [InlineData(-400, 2500, 1718, 2.0)]
    public void SecondButtonDragSnapsRibbonToPage(int offset, int lX, int position, double page) {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        pictures.RaisePointerDown(Ribbon, 1500, lX, false, true, null);
        pictures.RaisePointerUp(Ribbon, 1500 + offset, lX, false, false);

        Assert.Equal(position, ribbon.Position);
        Assert.Equal(page, xvar.Value);
    }

    [Fact]
    public void DragWithoutSecondButtonOrOnAnotherPictureMovesNothing() {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        DynPicture other = pictures.OpenPicture("Other");
        // A release with no press, a first-button drag and a second-button drag on Other must all
        // leave XVAR unwritten.
        pictures.RaisePointerUp(Ribbon, 300, 700, false, false);
        pictures.RaisePointerDown(Ribbon, 1500, 700, true, false, null);
        pictures.RaisePointerUp(Ribbon, 300, 700, false, false);
        pictures.RaisePointerDown("Other", 1500, 700, false, true, null);
        pictures.RaisePointerUp("Other", 300, 700, false, false);

        Assert.Equal(0, ribbon.Position);
        Assert.Equal(0, other.Position);
        Assert.Null(xvar.Value);
    }

    [Theory]
    [InlineData(-1000, 3436, 3.0, End)]
    [InlineData(1000, 0, 1.0, End | Inertia)]
    [InlineData(300, 1718, 2.0, End)]
    public void TouchSwipeSnapsRibbonByDirectionAndLength(int offset, int position, double page, uint endFlags) {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        // With the same 1718 grid, a -1000 swipe ends on page 3, +1000 with Inertia on page 1, and
        // a 300 swipe on page 2.
        pictures.RaisePointerDown(Ribbon, 0, 2000, true, false, null);
        pictures.RaisePictureGesture(Ribbon, Begin, 1500);
        pictures.RaisePictureGesture(Ribbon, endFlags, 1500 + offset);

        Assert.Equal(position, ribbon.Position);
        Assert.Equal(page, xvar.Value);
    }

    [Fact]
    public void GestureWithOtherFlagsOrOnAnotherPictureChangesNothing() {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        pictures.OpenPicture("Other");
        pictures.RaisePointerDown(Ribbon, 0, 2000, true, false, null);
        pictures.RaisePictureGesture(Ribbon, Begin | Inertia, 1500);
        pictures.RaisePictureGesture(Ribbon, End | Cancel, 500);
        pictures.RaisePictureGesture("Other", Begin, 1500);
        pictures.RaisePictureGesture("Other", End, 500);

        Assert.Equal(0, ribbon.Position);
        Assert.Null(xvar.Value);
    }

    [Fact]
    public void MacroSlidesRibbonToItsPage() {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        project.Macro_SwipePos3();
        // The sleep gives the slide a second to finish; macros step by 1040, unlike the 1718 of
        // drags.
        Thread.Sleep(1000);

        Assert.Equal(1040, ribbon.Position);
        Assert.Equal(2.0, xvar.Value);
    }

    [Fact]
    public void MacroDuringSlideEndsOnItsOwnTarget() {
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        project.Macro_SwipePos3();
        Thread.Sleep(30);
        // The second macro, called 30 ms into the first slide, must win: the ribbon ends at 2080,
        // page 3.
        project.Macro_SwipePos5();
        Thread.Sleep(1000);

        Assert.Equal(2080, ribbon.Position);
        Assert.Equal(3.0, xvar.Value);
    }

    [Fact]
    public void MacroWithoutOpenRibbonChangesNothing() {
        project.Macro_SwipePos3();
        DynPicture ribbon = pictures.OpenPicture(Ribbon);
        pictures.ClosePicture(Ribbon);
        project.Macro_SwipePos3();
        Thread.Sleep(1000);

        // The closed DynPicture keeps its Position of 0.
        Assert.Equal(0, ribbon.Position);
        Assert.Null(xvar.Value);
    }
}
