/* Stand-in for the COM runtime's class registry (ole32.dll on Windows), which Linux lacks.
 * CoRegisterClassObject keeps a class object for a CLSID; CoCreateInstance asks that object's
 * IClassFactory for the instance. Mono's `new MoveEngClass()` calls CoCreateInstance in "ole32.dll";
 * built as libole32.so (soname libole32.so) beside the stand-in engine, which loads it first. */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct ClassFactory ClassFactory;

/* IUnknown's three methods, then IClassFactory's CreateInstance. */
typedef struct {
    HRESULT (*QueryInterface)(ClassFactory *self, const GUID *riid, void **ppv);
    uint32_t (*AddRef)(ClassFactory *self);
    uint32_t (*Release)(ClassFactory *self);
    HRESULT (*CreateInstance)(ClassFactory *self, void *pUnkOuter, const GUID *riid, void **ppv);
} ClassFactoryVtbl;
struct ClassFactory { const ClassFactoryVtbl *vtbl; };

#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define MAX_CLASSES 16

static const GUID IID_IClassFactory = { 0x00000001, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static struct { GUID clsid; ClassFactory *factory; } classes[MAX_CLASSES];
static int class_count;

static int find_class(const GUID *clsid)
{
    for (int i = 0; i < class_count; i++)
        if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
            return i;
    return -1;
}

/* A second registration of a CLSID replaces the first. */
HRESULT CoRegisterClassObject(const GUID *rclsid, ClassFactory *pUnk, uint32_t dwClsContext, uint32_t flags, uint32_t *lpdwRegister)
{
    ClassFactory *factory;
    HRESULT hr = pUnk->vtbl->QueryInterface(pUnk, &IID_IClassFactory, (void **)&factory);
    if (hr < 0)
        return hr;
    int i = find_class(rclsid);
    if (i >= 0)
        classes[i].factory->vtbl->Release(classes[i].factory);
    else if (class_count == MAX_CLASSES) {
        factory->vtbl->Release(factory);
        return E_OUTOFMEMORY;
    } else {
        i = class_count++;
        classes[i].clsid = *rclsid;
    }
    classes[i].factory = factory;
    *lpdwRegister = (uint32_t)i + 1;
    return 0;
}

HRESULT CoCreateInstance(const GUID *rclsid, void *pUnkOuter, uint32_t dwClsContext, const GUID *riid, void **ppv)
{
    int i = find_class(rclsid);
    *ppv = NULL;
    if (i < 0)
        return REGDB_E_CLASSNOTREG;
    return classes[i].factory->vtbl->CreateInstance(classes[i].factory, pUnkOuter, riid, ppv);
}
