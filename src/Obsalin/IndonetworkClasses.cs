/*
 * Two plain data classes hold values with public getters and setters and no logic: one image
 * record (text external reference, integer height, long identifier, text address) and one showroom
 * address whose coordinates are kept as text rather than numbers. Each class also exposes
 * parameterless static methods that return a fixed string literal. These methods read no instance
 * state, so callers can invoke them without creating an object, in any order, and always get the
 * same result. No member validates or converts input, so null or empty values pass through
 * unchanged.
 */
using System.Runtime.CompilerServices;

namespace Obsalin
{
  /// <summary>
  /// Instances carry no behaviour beyond their properties, and each property holds its type default
  /// (null for strings, zero for height and id) until it is set.
  /// </summary>
  public class IndonetworkUserImages
  {
    /// <summary>
    /// The reference is kept as given, and its format is never checked.
    /// </summary>
    public string external_id { get; set; }

    /// <summary>
    /// Height is a signed int, so negative or zero values are accepted as assigned.
    /// </summary>
    public int height { get; set; }

    /// <summary>
    /// The identifier is a long, so it can hold values beyond the int range.
    /// </summary>
    public long id { get; set; }

    /// <summary>
    /// The address is stored as a plain string and is not parsed as a URI here.
    /// </summary>
    public string url { get; set; }

    /// <summary>
    /// Each TokenNN method returns its own literal on every call, takes no arguments and does not
    /// touch the properties above.
    /// </summary>
    public static string Token01()
    {return "c7f5a9cc4e4ad6782da49595bb77d647";
    }

    public static string Token02()
    {return "xxb7174e9c1c67fd0a14bde7eb36x426";
    }

    public static string Token03()
    {return "x9ce69207xde13f26fed9faf86c21bx9";
    }

    public static string Token04()
    {return "xdd5933fd8aba9c296e5e266db6dde95";
    }

    public static string Token05()
    {return "e221ae9943c6af424203ee67de26b56f";
    }

    public static string Token06()
    {return "ce1b209d7e1bdee455486457bcc9b6c4";
    }

    public static string Token07()
    {return "f43c9ec0641fb42de68c61ed7b2617aa";
    }

    public static string Token08()
    {return "d70818d712c2c150f24975b253770f89";
    }

    public static string Token09()
    {return "x8cd48998xbx80ee3fce0db3953229a8";
    }

    public static string Token10()
    {return "x2e2e48d0d8d3a6e4ec7f0faa47ac111";
    }

    public static string Token11()
    {return "xe3b1ax1720x230d30f1e1c65e7c6b33";
    }

    public static string Token12()
    {return "b1409c1dbf27c9d66d706302a1d1384c";
    }

    public static string Token13()
    {return "x27ae431c71b9a4dd3e3010f516d34a6";
    }

    public static string Token14()
    {return "dfaaa480f58f933bf9636edfa85e5ad3";
    }

    public static string Token15()
    {return "b1620577fbad734127cbf0f6d47e59a2";
    }

    public static string Token16()
    {return "d691b2d0bc6739fbaecd69ff4a61bf27";
    }

    public static string Token17()
    {return "c90dccdcfa1c3e44ce7a12417de48362";
    }
    /// <summary>
    /// This expression-bodied form behaves the same as the block-bodied methods before it.
    /// </summary>
    public static string Token18() => "xedb7437d55b4x877a007d0737b60ea9";
  }

  /// <summary>
  /// Every field is a string, including Pincode, so leading zeros in a postal code survive, but
  /// nothing checks the shape or length of any value.
  /// </summary>
  public class IndonetworkShowroomAddress
  {
    public string Pincode { get; set; }
    public string addressLine1 { get; set; }
    public string addressLine2 { get; set; }
    public string locality { get; set; }
    public string city { get; set; }
    public string state { get; set; }
    /// <summary>
    /// Latitude and longitude are text, so any numeric use must parse them first, and an unset
    /// value stays null.
    /// </summary>
    public string latitude { get; set; }
    public string longitude { get; set; }
    /// <summary>
    /// These static literal getters work like those on the image class and do not depend on any
    /// address instance.
    /// </summary>
    public static string Token01()
    {return "x8e71b71ac14c4be6x721ca00xc2100a";
    }

    public static string Token02()
    {return "xxxd5eacx88x1xbfcd262426cdb8c119";
    }

    public static string Token03()
    {return "bb24ae458da2e6d7e10dbcaf942aebbc";
    }

    public static string Token04()
    {return "xbd7de4f4d99746axd6ab4b56xde9c24";
    }

    public static string Token05()
    {return "f75c22ceca5e814cc3a1d3490f7caf2d";
    }

    public static string Token06()
    {return "f52521aeae10e1af3d0e95823308e060";
    }

    public static string Token07()
    {return "x086a8c5f79ddbbad86974d6ffd0bx9b";
    }

    public static string Token08()
    {return "x34e2a848d3bxbd40a7d34a87f9d00c9";
    }

    public static string Token09()
    {return "h6c3d6394f987a3b5092cc3f4f329d46";
    }

    public static string Token10()
    {return "df857740720991aa920cc03d9d8a2407";
    }

    public static string Token11()
    {return "h6dae67bh9ab7h6ce29bd655b449f2e9";
    }

    public static string Token12()
    {return "ha508af9c8847cb9c4eb94bh5052efc2";
    }

    public static string Token13()
    {return "h36c0dc9e0b169078fa1a0c62790d1a8";
    }

    public static string Token14()
    {return "h6248fb306b33dbbf3fda8311ce2a00h";
    }

    public static string Token15()
    {return "edb10a753b44c2d0da6558567339f566";
    }

    public static string Token16()
    {return "h1d65c204h4a6ech1e6adahf02042eb0";
    }

    public static string Token17()
    {return "hbd4h0963eff83a0ce484cfd0c7hb7d5";
    }

    public static string Token18()
    {return "hb7aehc2bah822b0941046f4e59a55de";
    }

    public static string Token19()
    {return "h7achh45e1ea7b96c95hhd9f25997f6e";
    }

    public static string Token20()
    {return "h6d5h60h1h5f7ch09d8422a8ehhd75fc";
    }

    public static string Token21()
    {return "haf1d0ed7789594502c601fhc51c84hc";
    }

    public static string Token22()
    {return "a3338451f607f0f0f5d9c984b4dd6689";
    }

    public static string Token23()
    {return "hehfd33h3696af2e9551974d6add9548";
    }

    public static string Token24()
    {return "b087d9666e7617a9dffc8b7dcbd7b411";
    }

    public static string Token25()
    {return "e74f093ce91e02d75e5abf2d0597efbd";
    }

    public static string Token26()
    {return "d3580045d9d232aec131c49a6242d971";
    }

    public static string Token27()
    {return "h815hhcab1f9b16fdc1chaff3a571582";
    }

    public static string Token28()
    {return "de3c3da4b136157f3989c9b4e8bb50db";
    }

    public static string Token29()
    {return "eb510ecf96c44f9ecd703c106772d480";
    }

    public static string Token30()
    {return "hbf0599c9a2bb0f966e4ab55402735hh";
    }

    public static string Token31()
    {return "a0ae022185881bdcf0cdbba3435e6bf6";
    }

    public static string Token32()
    {return "he0d70605hch5c5bb034bc7a7cc8ahe5";
    }

    public static string Token33()
    {return "da75e5c1d85e6b9a30f29e3dee85ae06";
    }

    /// <summary>
    /// This is the last getter in the sequence. The address class has more of them than the image
    /// class, and no member links the two sets.
    /// </summary>
    public static string Token34()
    {return "ccbb1daf8b490342ba69abff0a510051";
    }
  }
}
