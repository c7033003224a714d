/*
 * Holds the id, timestamps and states of a test message, as LmgHandlerHelper.SetTestMessageState
 * writes it to and reads it back from an XML file.
 */
using System;
using System.Xml.Serialization;

namespace Daltetec.Lohn.Lmg.DataAccess.Communication
{
    public class TestMessageResultEntity
    {
        public TestMessageResultEntity()
        {
            // The processing state starts at Success until a value read from the stored file
            // replaces it.
            LmgMsgProcessingState = LmgCommunitionStates.Success;
        }

        public string               MessageId               { get; set; }
        public DateTime             SentTime                { get; set; }
        public DateTime             ReceivedTime            { get; set; }
        public LmgCommunitionStates LmgCommunitionState     { get; set; }
        public LmgCommunitionStates LmgMsgProcessingState   { get; set; }
        /// <summary>
        /// XmlSerializer leaves this flag out of the XML.
        /// </summary>
        [XmlIgnore] public bool IsLmgTestMessage { get; set; }
    }
}
