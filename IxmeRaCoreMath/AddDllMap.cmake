# Puts <dllmap dll="${DLL}" target="${TARGET}"/> into the assembly config file ${FILE}: replaces a
# map of the same dll, or adds one before </configuration>, or writes the file when there is none.
# Other entries stay, since other parts of the build write maps into the same files.
# cmake -DFILE=... -DDLL=... -DTARGET=... -P AddDllMap.cmake
set(line "  <dllmap dll=\"${DLL}\" target=\"${TARGET}\" />")
if(EXISTS "${FILE}")
  file(READ "${FILE}" text)
  string(REGEX REPLACE "[ \t]*<dllmap dll=\"${DLL}\"[^>]*>" "${line}" new "${text}")
  if(new STREQUAL text AND NOT text MATCHES "<dllmap dll=\"${DLL}\"")
    string(REPLACE "</configuration>" "${line}\n</configuration>" new "${text}")
  endif()
else()
  set(new "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n${line}\n</configuration>\n")
endif()
if(NOT EXISTS "${FILE}" OR NOT new STREQUAL text)
  file(WRITE "${FILE}" "${new}")
endif()
