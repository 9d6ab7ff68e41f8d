/*
 * The Is_Invitation column of tblProposals: whether a proposal goes on to the invitation step
 * (ConnectionAutomation.ProcessProposals keeps only such records).
 */
using System.Data.Linq.Mapping;

internal sealed partial class ProposalRecord
{
    private bool _is_Invitation;

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_Invitation", Name="Is_Invitation", DbType="Boolean", AutoSync=AutoSync.Never, CanBeNull=false)]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public bool Is_Invitation
    {
        get
        {
            return this._is_Invitation;
        }
        set
        {
            if ((this._is_Invitation != value))
            {
                this.RaisePropertyChanging();
                this._is_Invitation = value;
                this.RaisePropertyChanged("Is_Invitation");
            }
        }
    }
}
