require "Network"

function Main()
  started = true
  print("Lua Main() ran")
end
