namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    /// <summary>
    /// Serves a folder of images to the HTML editors: the URL under which the folder's files are
    /// reached.
    /// </summary>
    public interface IInlineImageUrlConverter
    {
        string MapPath(string folderPath);
    }
}
