/*
 * Holds one image record: a text external id, an int height, a long id and a text url, each a
 * plain get/set property over a debugger-hidden private field with no validation.
 */
using System.Diagnostics;
namespace Obsalin
{
  public class AutotraderComCyUserImages
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string externalId;
    /// <summary>
    /// Unset height and id default to zero rather than null, so a zero may mean either no value or
    /// an actual zero.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int imageHeight;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long imageId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string imageUrl;

    public string external_id
    {
      get
      {
        return this.externalId;
      }
      set
      {
        this.externalId = value;
      }
    }

    public int height
    {
      get
      {
        return this.imageHeight;
      }
      set
      {
        this.imageHeight = value;
      }
    }

    public long id
    {
      get
      {
        return this.imageId;
      }
      set
      {
        this.imageId = value;
      }
    }

    public string url
    {
      get
      {
        return this.imageUrl;
      }
      set
      {
        this.imageUrl = value;
      }
    }

    public AutotraderComCyUserImages()
    {
    }
  }
}
