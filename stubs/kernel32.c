/* Stand-in for Windows' kernel32.dll off Windows: only GetVolumeInformation, as
   Program.cs declares it, answered from statvfs of the volume that holds the path
   (or the current directory when the path is null). */
#include <stdint.h>
#include <sys/statvfs.h>

long GetVolumeInformation(const char *PathName, char *VolumeNameBuffer, uint32_t VolumeNameSize,
	uint32_t *VolumeSerialNumber, uint32_t *MaximumComponentLength, uint32_t *FileSystemFlags,
	char *FileSystemNameBuffer, uint32_t FileSystemNameSize)
{
	struct statvfs st;
	if (statvfs(PathName ? PathName : ".", &st) != 0)
		return 0;
	*VolumeSerialNumber = (uint32_t)st.f_fsid;
	*MaximumComponentLength = (uint32_t)st.f_namemax;
	return 1;
}
