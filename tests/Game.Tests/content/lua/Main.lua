require "Network"

function Main()
  started = true
end
