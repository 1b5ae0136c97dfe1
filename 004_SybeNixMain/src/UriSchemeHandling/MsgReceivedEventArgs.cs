/*
 * Carries the received key-value pairs into event handlers and collects the reply pairs. Both
 * dictionaries are never null: a null input becomes an empty dictionary and SendValues always
 * starts empty. Handlers write replies by adding to the dictionary returned by SendValues.
 */
using System;
using System.Collections.Generic;

namespace SybeNix.Main.UriSchemeHandling {
    public class MsgReceivedEventArgs : EventArgs {
        public MsgReceivedEventArgs(Dictionary<string, string> receivedValues) {
            this._receivedValues = receivedValues ?? new Dictionary<string, string>();
            this._sendValues = new Dictionary<string, string>();
        }

        public Dictionary<string, string> ReceivedValues {
            get { return this._receivedValues; }
        }

        private readonly Dictionary<string, string> _receivedValues;

        public Dictionary<string, string> SendValues {
            get { return this._sendValues; }
        }

        private readonly Dictionary<string, string> _sendValues;
    }
}
