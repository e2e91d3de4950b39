/*
 * Holds a showroom address as eight string properties, each a plain get/set pair over its own
 * private field with no checks or conversion. Nothing is computed or shared between properties: a
 * caller creates the object with the empty constructor and assigns whichever parts it has, and any
 * part left unassigned stays null.
 */
using System.Diagnostics;
namespace Obsalin
{
  public class AutotraderComCyShowroomAddress
  {
    /// <summary>
    /// Each backing field is hidden from the debugger's variable view, so an instance shows only
    /// its properties and not every value twice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pincodeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string addressLine1Value;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string addressLine2Value;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string localityValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cityValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string stateValue;
    /// <summary>
    /// Coordinates are kept as text, not numbers, so any parsing or range check falls to the code
    /// that reads them.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string latitudeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string longitudeValue;

    public string Pincode
    {
      get
      {
        return this.pincodeValue;
      }
      set
      {
        this.pincodeValue = value;
      }
    }

    public string addressLine1
    {
      get
      {
        return this.addressLine1Value;
      }
      set
      {
        this.addressLine1Value = value;
      }
    }

    public string addressLine2
    {
      get
      {
        return this.addressLine2Value;
      }
      set
      {
        this.addressLine2Value = value;
      }
    }

    public string locality
    {
      get
      {
        return this.localityValue;
      }
      set
      {
        this.localityValue = value;
      }
    }

    public string city
    {
      get
      {
        return this.cityValue;
      }
      set
      {
        this.cityValue = value;
      }
    }

    public string state
    {
      get
      {
        return this.stateValue;
      }
      set
      {
        this.stateValue = value;
      }
    }

    public string latitude
    {
      get
      {
        return this.latitudeValue;
      }
      set
      {
        this.latitudeValue = value;
      }
    }

    public string longitude
    {
      get
      {
        return this.longitudeValue;
      }
      set
      {
        this.longitudeValue = value;
      }
    }

    /// <summary>
    /// Sets nothing, so every property starts as null.
    /// </summary>
    public AutotraderComCyShowroomAddress()
    {
    }
  }
}
