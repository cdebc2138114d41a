using SoaScapeLib;
using System;
using System.Data;
using System.Runtime.Versioning;

namespace ServiceUseLog {
  /// <summary>
  /// Because some elements may be deleted or renamed identification of Intermediaries
  /// has to be identified in a more robust way than having a copy of it's instance.
  /// </summary>
  [SupportedOSPlatform( "windows" )]
  public class IntermediaryRef {
    private IntermediaryEntity m_intermediary;

    public long IdDB { get { return e_id; } }
    private long e_id;

    public IntermediaryEntity Intermediary { get { return m_intermediary; } }

    /// <summary>
    /// The parameterless form always throws, so every reference carries an intermediary and an id.
    /// </summary>
    public IntermediaryRef() {
      throw new Exception( "IntermediaryRef Constructor without a parameter not allowed " );
    }

    public IntermediaryRef( IntermediaryEntity intermediary, long id ) {
      m_intermediary = intermediary;
      e_id = id;
    }

    /// <summary>
    /// Keeps an id read from the database; a reference added since (id -1) gets the next free one.
    /// </summary>
    public long SaveNewToDbRow( DataRow row ) {
      if ( e_id < 0 ) {
        e_id = LogDbAccess.NextIntermediaryId();
      }
      row[ "id" ] = e_id;
      return ( SaveToDbRow( row ) ? e_id : -1 );
    }

    /// <summary>
    /// Only the domain name, the name and the type are stored; loading matches on these same three
    /// values to find the live entity again.
    /// </summary>
    public bool SaveToDbRow( DataRow row ) {
      row[ "serviceDomain" ] = m_intermediary.ServiceDomain.Name;
      row[ "name" ] = m_intermediary.Name;
      row[ "type" ] = m_intermediary.IntermediaryType;
      return true;
    }
  }
}
