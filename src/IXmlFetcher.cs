/*
 * Contract for loading XML from a Source, signalling Retrieved or FailedToRetrieve, and exposing
 * the loaded document as Response.
 */
using System;
using System.Xml.XPath;

namespace TDPC
{
    public interface IXmlFetcher
    {
        // events
        event EventHandler Retrieved;
        event EventHandler FailedToRetrieve;
        
        // properties
        string Source   { set; }
        IXPathNavigable Response  { get; }
    }
}
