/*
 * Requests Android external storage permissions through one lazily created shared instance.
 * Calling InitiatePermissionsUsage checks the write permission and, if it is not granted, asks for
 * both write and read permissions, logging whether they were granted or denied.
 */
using UnityEngine;

public class AndroidPermissionsUsage
{
    private const string WRITE_STORAGE_PERMISSION = "android.permission.WRITE_EXTERNAL_STORAGE";
    private const string READ_STORAGE_PERMISSION = "android.permission.READ_EXTERNAL_STORAGE";

    private static AndroidPermissionsUsage _instance;
    private string[] permissionNames =
        new string[] { WRITE_STORAGE_PERMISSION, READ_STORAGE_PERMISSION };

    public static AndroidPermissionsUsage Instance
    {
        get
        {
            if (_instance == null)
                _instance = new AndroidPermissionsUsage();
            return _instance;
        }
    }
    private AndroidPermissionsUsage() { }

    public void InitiatePermissionsUsage()
    {
        if (!CheckPermissions())
            AskForGrantPermissions();
    }

    private bool CheckPermissions()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Only the write permission is checked, so a granted write permission skips the
            // request even though read is also in the requested list.
            return AndroidPermissionsManager.IsPermissionGranted(WRITE_STORAGE_PERMISSION);
        }
        // Off Android the check passes, so no request is made.
        return true;
    }

    private void AskForGrantPermissions()
    {
        AndroidPermissionsManager.RequestPermission(permissionNames,
            new AndroidPermissionCallback((grantedPermission) => { Debug.Log("permissions granted"); },
            (deniedPermission) => { Debug.Log("permissions denied"); }));
    }
}
