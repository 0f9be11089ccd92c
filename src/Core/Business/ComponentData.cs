using System;
using System.Reflection;

namespace Welririx.Core.Business
{
    /// <summary>The data object of a component: one public field per column, with null and dirty flags.</summary>
    public interface IComponentData
    {
        bool IsNull(string column);
        bool IsDirty(string column);
        void SetNull(string column);
        void SetNotNull(string column);
        void SetDirty(string column);
        void ClearDirty();
        int GetColumnIndex(string name);
    }

    /// <summary>
    /// Base of the generated data classes: the fields are named as the table's columns, and the
    /// flags are indexed by GetColumnIndex. A column that was never set is null.
    /// </summary>
    [Serializable]
    public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
    {
        private readonly bool[] _isNull;
        private readonly bool[] _isDirty;

        protected ComponentData(int columnCount)
        {
            _isNull = new bool[columnCount];
            _isDirty = new bool[columnCount];
            for (int i = 0; i < columnCount; i++)
            {
                _isNull[i] = true;
            }
        }

        public abstract int GetColumnIndex(string name);

        protected abstract void Copy(T from, T to);

        public bool IsNull(string column)
        {
            int index = GetColumnIndex(column);
            return index < 0 || _isNull[index];
        }

        public bool IsDirty(string column)
        {
            int index = GetColumnIndex(column);
            return index >= 0 && _isDirty[index];
        }

        public void SetNull(string column)
        {
            int index = GetColumnIndex(column);
            if (index >= 0) _isNull[index] = true;
        }

        public void SetNotNull(string column)
        {
            int index = GetColumnIndex(column);
            if (index >= 0) _isNull[index] = false;
        }

        public void SetDirty(string column)
        {
            int index = GetColumnIndex(column);
            if (index >= 0) _isDirty[index] = true;
        }

        public void ClearDirty()
        {
            Array.Clear(_isDirty, 0, _isDirty.Length);
        }
    }

    /// <summary>Values that stand for "no value" in the data fields.</summary>
    public static class NullDefault
    {
        public static readonly string StringDefault = null;
        public static readonly DateTime DateTimeDefault = DateTime.MinValue;
        public static readonly int IntDefault = 0;
        public static readonly short ShortDefault = 0;
    }

    /// <summary>The phase of the save that a component is in.</summary>
    public enum ComponentProcessStatus
    {
        None,
        New,
        Add,
        Update,
        Deleted,
        Cloning
    }

    /// <summary>How a component takes part in a batch of saves.</summary>
    [Flags]
    public enum ComponentBatchFlags
    {
        None = 0,
        ManualTransactionState = 1,
        ManualTransactionData = 2,
        ManualTransactionStateAndData = ManualTransactionState | ManualTransactionData
    }

    public static class Errors
    {
        public const long ErrRequiredValue = 28001;
        public const long ErrInvalidValue = CoreResultCodes.Component_ErrorInvalidValue;
    }

    public enum CoreComponentResultCodes
    {
        ERROR_REQUIRED_FIELD = 2027,
        INVALID_PARENT_KEY = 2028
    }

    public enum BaseComponentResultCodes
    {
        ERROR_INVALID_VALUE = (int)CoreResultCodes.Component_ErrorInvalidValue
    }

    public enum BusinessLogicResultCodes
    {
        PARENT_NOT_EFFECTIVE = 2029
    }

    /// <summary>A component as its links and collections see it.</summary>
    public interface IComponent
    {
        Result CheckRequiredIDs();
        bool IsNullRec { get; }
        Result CheckInDatabase();
        bool IsEffective { get; }
    }

    public interface IReadOnlyComponent
    {
        bool IsLoaded { get; }
    }

    public interface INonValidateComponent
    {
    }

    public interface ITransactable
    {
    }

    public interface IStateManager
    {
    }

    public interface IComponentCollection
    {
    }
}
