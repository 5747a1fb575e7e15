using Remote.Core.ClientWeb;

namespace Remote.Core.FileUpload
{
	/// <summary>
	/// Holds no state; Current is a shared instance created when the type is first used.
	/// </summary>
	public class FileUploadHelper
	{
		public static FileUploadHelper Current = new FileUploadHelper();
		public FileUploadHelper(){}
	}
}
