/*
 * Exception with no message or data of its own.
 */
using System;


namespace ClusterAwareness
{    
    public class NodeStateIsNotRunningException : Exception
    {      
        public NodeStateIsNotRunningException()
            :base()
        {
        }

    }
}
