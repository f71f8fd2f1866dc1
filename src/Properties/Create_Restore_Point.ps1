# Creates a system restore point on the system drive, turning System Restore on there first.
function RestorePoint
{
    param([Parameter(Mandatory = $true)][string]$Description)

    Enable-ComputerRestore -Drive "$env:SystemDrive\"
    Checkpoint-Computer -Description $Description -RestorePointType 'MODIFY_SETTINGS'
    Write-Output "Restore point created: $Description"
}
