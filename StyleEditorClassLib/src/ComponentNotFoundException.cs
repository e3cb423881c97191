/*
 * Exception subclass that only forwards a caller-supplied message to Exception.
 */
using System;

namespace StyleEditorClassLib
{
    public class ComponentNotFoundException : Exception
    {
        public ComponentNotFoundException(string message) : base(message)
        {
        }        
    }
}
