/*
 * Value type holding one int array, XYZdim; copying the struct shares that array.
 */
namespace MinoTia.DocumentManagement.Dicom
{
	public struct DicomData
    {
	   public int[] XYZdim;
    }
}
