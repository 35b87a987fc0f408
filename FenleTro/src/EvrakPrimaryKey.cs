/*
 * Carries two identifiers for one record, an integer and a Guid, each settable independently with
 * no check between them.
 */
using System;

namespace FenleTro
{
    public class EvrakPrimaryKey
    {
        private int mikroRecNo;

        public int MikroRecNo
        {
            get { return mikroRecNo; }
            set { mikroRecNo = value; }
        }
        private Guid mikroGuid;

        public Guid MikroGuid
        {
            get { return mikroGuid; }
            set { mikroGuid = value; }
        }
    }
}
