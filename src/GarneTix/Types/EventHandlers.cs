/*
 * Event argument type carrying an integer status code and a text message, both plain settable
 * properties without validation.
 */
using System;

namespace GarneTix.Types
{
    public class StatusChangedArgs : System.EventArgs
    {
        #region >> Private Variable Declarations
        
        private int _Status; 
        private string _Message;
        
        #endregion

        #region >> Properties

        public int Status { get { return _Status; } set { _Status = value; } }
        public string Message { get { return _Message; } set { _Message = value; } }

        #endregion
    }
}
