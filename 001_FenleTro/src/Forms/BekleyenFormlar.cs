// Forms of the main form not written yet, as bare declarations (DESIGN.md, "Writing a missing form").
// Each issue that writes one of them removes it from this file; the file is deleted when it is empty.
// Nothing else may be declared here, and no form here counts as working.
using System;
using DevExpress.XtraEditors;
using FenleTro.Classes;

namespace FenleTro.Forms
{



}
