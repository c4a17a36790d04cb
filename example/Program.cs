// A console host that does the HMI runtime's part on the stand-ins in stubs/: it starts the add-in,
// raises one runtime event for each line of standard input, and shuts the add-in down at its end.
using System;
using System.Reflection;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ProjectAddin;
using zenOn;

static class Program {
    static void Main() {
        ThisProject project = new ThisProject();
        // ProjectEntryPoint implements FinishInitialization and OnShutdown explicitly, so they are
        // reachable only through IEntryPoint; its own methods of those names are protected.
        IEntryPoint entryPoint = project;
        entryPoint.FinishInitialization();
        // The casts reach the concrete in-memory lists, whose OpenPicture, ClosePicture, Raise and
        // Define methods the returned interfaces lack.
        DynPictureList pictures = (DynPictureList)project.DynPictures();
        VariableList variables = (VariableList)project.Variables();
        variables.Define("XVAR");
        project.RaiseActive();

        string line;
        while ((line = Console.ReadLine()) != null) {
            // Dropping empty entries keeps word positions fixed across runs of spaces; a blank
            // line gives no words and is skipped.
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) {
                continue;
            }
            try {
                switch (words[0]) {
                    case "open":
                        pictures.OpenPicture(words[1]);
                        break;
                    case "close":
                        pictures.ClosePicture(words[1]);
                        break;
                    case "down":
                        // Syntax: down picture screenX lX button [left top right bottom]. The
                        // element is built only when words follow the button word, e.g. down Home
                        // 0 0 first 10 20 110 70.
                        IElement element = words.Length > 5 ? new Element(int.Parse(words[5]), int.Parse(words[6]), int.Parse(words[7]), int.Parse(words[8])) : null;
                        pictures.RaisePointerDown(words[1], int.Parse(words[2]), int.Parse(words[3]), words[4] == "first", words[4] == "second", element);
                        break;
                    case "up":
                        // The held button is optional; without it both button flags are false.
                        string held = words.Length > 4 ? words[4] : "";
                        pictures.RaisePointerUp(words[1], int.Parse(words[2]), int.Parse(words[3]), held == "first", held == "second");
                        break;
                    case "gesture":
                        // Flags are a decimal uint, so bits are summed first, e.g. 3 for bits 1
                        // and 2.
                        pictures.RaisePictureGesture(words[1], uint.Parse(words[2]), int.Parse(words[3]));
                        break;
                    case "macro":
                        // For example, macro SwipePos3 finds the public method Macro_SwipePos3 by
                        // reflection and calls it with no arguments.
                        MethodInfo macro = typeof(ThisProject).GetMethod("Macro_" + words[1]);
                        if (macro == null) {
                            Console.WriteLine("unknown macro: " + words[1]);
                        } else {
                            macro.Invoke(project, null);
                        }
                        break;
                    case "show":
                        foreach (DynPicture picture in pictures) {
                            Console.WriteLine("{0}: position {1}, bounds {2} {3} {4} {5}{6}", picture.Name, picture.Position,
                                picture.Left, picture.Top, picture.Width, picture.Height, picture.Hide ? ", hidden" : "");
                        }
                        foreach (Variable variable in variables) {
                            Console.WriteLine("{0} = {1}", variable.Name, variable.Value);
                        }
                        break;
                    default:
                        Console.WriteLine("unknown: " + line);
                        break;
                }
            } catch (Exception e) {
                // A bad line (missing words, unparsable numbers, a picture that is not open) is
                // reported here and the loop goes on; Invoke wraps a macro's exception in
                // TargetInvocationException, hence the inner one.
                Console.WriteLine((e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            }
        }
        project.RaiseInactive();
        entryPoint.OnShutdown();
    }
}
