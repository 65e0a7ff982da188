// Pacs.Control.Dicom.Gui (313) lays out this part's ctlViewBoxCompare (frmLayout(ctlViewBoxCompare)) through
// its internal fields DefaultFont, m_intRow and m_intCol, as this part's own frmLayout does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Pacs.Control.Dicom.Gui")]
