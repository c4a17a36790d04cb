// Stand-in for the HMI runtime's automation API (namespace zenOn): the project that the runtime
// starts and stops, its events, and its variables, kept in memory. The runtime's own part is the
// Raise and Define methods.
using System.Collections.Generic;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace zenOn {
    public delegate void ActiveEventHandler();
    public delegate void InactiveEventHandler();

    public abstract class ProjectEntryPoint : IEntryPoint {
        private readonly DynPictureList dynPictures = new DynPictureList();
        private readonly VariableList variables = new VariableList();

        public event ActiveEventHandler Active;
        public event InactiveEventHandler Inactive;

        public IDynPictures DynPictures() {
            return dynPictures;
        }

        public IVariables Variables() {
            return variables;
        }

        public void RaiseActive() {
            Active?.Invoke();
        }

        public void RaiseInactive() {
            Inactive?.Invoke();
        }

        protected virtual void FinishInitialization() {
        }

        protected virtual void OnShutdown() {
        }

        protected abstract string PrimaryCookie { get; }

        void IEntryPoint.FinishInitialization() {
            FinishInitialization();
        }

        void IEntryPoint.OnShutdown() {
            OnShutdown();
        }
    }

    public interface IVariables {
        IVariable Item(string name);
    }

    public interface IVariable {
        object Value { get; set; }
    }

    public class Variable : IVariable {
        public string Name { get; private set; }
        public object Value { get; set; }

        public Variable(string name) {
            Name = name;
        }
    }

    /// <summary>
    /// The variables that the runtime has defined, in the order it defined them.
    /// </summary>
    public class VariableList : List<Variable>, IVariables {
        public Variable Define(string name) {
            Variable variable = new Variable(name);
            Add(variable);
            return variable;
        }

        public IVariable Item(string name) {
            Variable variable = Find(v => v.Name == name);
            if (variable == null) {
                throw new KeyNotFoundException("Variable " + name + " is not defined.");
            }
            return variable;
        }
    }
}
