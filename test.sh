set -e
dotnet build -v q -nologo
gcc -shared -fPIC -o stubs/libwininet.so stubs/wininet.c
export HOME=$(mktemp -d)
k="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/internet settings"
mkdir -p "$k"
echo '<values><value name="ProxyEnable" type="int">1</value><value name="ProxyServer" type="string">proxy.test:8080</value></values>' > "$k/values.xml"
out=$(LD_LIBRARY_PATH=stubs mono bin/Debug/net48/CloseProxy.exe) || :
v=$(tr -d '\n' < "$k/values.xml")
if [ "$out" = $'InternetSetOption 39\nInternetSetOption 37' ] && [[ $v == *'"ProxyEnable"type="int">0<'* && $v == *'"ProxyServer"type="string"/>'* ]]; then
  echo '1 passed, 0 failed'
else
  echo '0 passed, 1 failed'; exit 1
fi
