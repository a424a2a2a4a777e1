PROJECTS = 001_part/src \
	002_WinCSharp/src/spci-sdk/WinCSharp/SPCI_API_CSHARP_ALL/SPCI_API_CSHARP_ALL \
	003_part/src \
	004_dowaveforminfinitenoncirculation/src/prj/do_waveform_infinite_non_circulation/do_waveform_infinite_non_circulation

all: stubs/spcidev.dll.so
	for p in $(PROJECTS); do dotnet build -nodeReuse:false $$p || exit 1; done

# The card's stand-in, under the name that [DllImport("spcidev.dll")] finds on Linux
stubs/spcidev.dll.so: stubs/spcidev.c
	gcc -shared -fPIC -Wall -O2 -o $@ $<

test: all
	bash tests/run.sh

.PHONY: all test
