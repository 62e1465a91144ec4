using System;
using System.Collections.Specialized;

namespace NordaRix.ValidatorControls {
    /// <summary>
    /// Composition of several conditions. This component may be use in cases when single condition
    /// is not enough to filter data properly.
    /// </summary>
    public class CompositeCondition : BaseCondition
    {
        /// <summary>
        /// Collection of conditions
        /// </summary>
        private ConditionCollection _conditions;

        #region constructors
        /// <summary>
        /// The default constructor
        /// </summary>
        public CompositeCondition()
        {
            // Created once and exposed read-only, so derived constructors add their rules into
            // this same collection.
            _conditions = new ConditionCollection();
        }
        #endregion

        #region public properties
        /// <summary>
        /// Represents the condition collection
        /// </summary>
        public ConditionCollection Conditions
        {
            get { return _conditions; }
        }
        #endregion // public properties

        #region public methods (overrides)
        /// <summary>
        /// This method returns true if parameter value is valid. 
        /// This method invokes the same method for each aggregated item.
        /// </summary>
        /// <param name="validationString">String parameter for validation</param>
        /// <returns>true if validationString is valid</returns>
        public override bool IsValidString(string validationString)
        {
            // An empty collection accepts every string and char.
            foreach (BaseCondition condition in _conditions)
            {
                if (!condition.IsValidString(validationString))
                {
                    // Stops at the first failing condition; later conditions are not called.
                    return false;
                }
            }
            return true;
        } // IsValidString

        /// <summary>
        /// This method returns true if parameter value is valid symbol.
        /// This method invokes the same method for each aggregated item.
        /// </summary>
        /// <param name="validationChar">Char parameter for validation</param>
        /// <returns>true if validationChar is valid</returns>
        public override bool IsValidChar(char validationChar)
        {
            foreach (BaseCondition condition in _conditions)
            {
                if (!condition.IsValidChar(validationChar))
                {
                    return false;
                }
            }
            return true;
        } // IsValidChar

        /// <summary>
        /// This method returns collection of string - list of errors
        /// </summary>
        /// <param name="validationString">String parameter for generation list of errors</param>
        /// <returns>Collection of string</returns>
        public override StringCollection GetErrors(string validationString)
        {
            // A CustomError on the composite hides the messages of all inner conditions.
            if (CustomError != string.Empty)
            {
                return base.GetErrors(validationString);
            }
            StringCollection sc = new StringCollection();
            StringCollection current;
            // Messages keep the order in which conditions were added, and no duplicates are
            // removed.
            foreach (BaseCondition condition in _conditions)
            {
                current = condition.GetErrors(validationString);
                foreach (string str in current)
                {
                    sc.Add(str);
                }
            }
            return sc;
        } // GetErrors
        #endregion // public methods (overrides)
    }
}
